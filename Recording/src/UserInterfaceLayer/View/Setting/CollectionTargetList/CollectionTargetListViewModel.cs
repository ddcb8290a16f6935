/*
 * Turns a collection-target setting model into rows for data binding, and supplies a binding list
 * that can be sorted by property name. Assigning Model calls Refresh, which clears and refills
 * LabelList and DeviceList, merges devices flagged as additional into one summed last row, and
 * sets the total-size text and red-colour flag. SortableBindingList cycles through ascending,
 * descending and unsorted on repeated Sort calls for the same property. Every sort change raises a
 * Reset ListChanged event so that bound views redraw.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Recording.BusinessLogicLayer.ModelData.Setting.CollectionTargetList;
using Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping;
using System.Collections;

namespace Recording.UserInterfaceLayer.View.Setting.CollectionTargetList
{
    internal class CollectionTargetListViewModel
    {
        private CollectionTargetListSetting model;
        public CollectionTargetListSetting Model
        {
            get
            {
                return this.model;
            }
            set
            {
                this.model = value;
                // Refresh returns early when the model is null, so assigning null leaves the
                // previous rows and totals in place.
                this.Refresh();
            }
        }

        /// <summary>
        /// Only the device rows can be sorted; label rows keep the order of the model's
        /// CollectionTargetLabelSizeList.
        /// </summary>
        public SortableBindingList<CollectionTargetDeviceItemViewModel> DeviceList { get; }
        public BindingList<CollectionTargetLabelSizeViewModel> LabelList { get; }
        public string TotalWordSizeText { get; private set; } = string.Empty;
        public bool IsTotalSizeForeColorRed { get; private set; }

        public CollectionTargetListViewModel()
        {
            this.DeviceList = new SortableBindingList<CollectionTargetDeviceItemViewModel>();
            this.LabelList = new BindingList<CollectionTargetLabelSizeViewModel>();
        }

        /// <summary>
        /// Clears the existing lists and rebuilds their rows from the current Model.
        /// </summary>
        private void Refresh()
        {
            // With no model there is nothing to rebuild, so the lists and totals are left as they
            // were.
            if (this.Model == null) return;

            this.LabelList.Clear();
            this.DeviceList.Clear();

            foreach (CollectionTargetLabelSizeInfo label in this.Model.CollectionTargetLabelSizeList)
            {
                this.LabelList.Add(new CollectionTargetLabelSizeViewModel(label));
            }

            // "他画面" を最終行に集約するためにモデルを仕分ける
            var additionals = new BindingList<CollectionTargetDeviceInfo>();
            // Only non-additional devices take numbers, counting up from 1 in model order, and the
            // merged row takes the next number. For example, devices A, extra, B, extra give A=1,
            // B=2 and merged row=3.
            int deviceNo = 1;
            foreach (CollectionTargetDeviceInfo info in this.Model.CollectionTargetDeviceList)
            {
                if (info.IsAdditionalInfoDevice)
                {
                    additionals.Add(info);
                    continue;
                }

                this.DeviceList.Add(new CollectionTargetDeviceItemViewModel(deviceNo, info));
                deviceNo++;
            }

            // 仕分けた「他画面」を合算して最終行を追加
            long totalAdditionalByte = 0;
            foreach (CollectionTargetDeviceInfo additional in additionals)
            {
                // Each additional device's size is converted with ConvertByteIntoWord before it is
                // added, so the sum is in converted units.
                totalAdditionalByte += DeviceMappingInfo.ConvertByteIntoWord(additional.Size);
            }
            // The merged row is added only when the converted sizes add up to something other than
            // zero.
            if (totalAdditionalByte != 0)
            {
                this.DeviceList.Add(new CollectionTargetDeviceItemViewModel(deviceNo, totalAdditionalByte));
            }

            // Invariant culture keeps the number's text format the same whatever the current
            // locale is.
            this.TotalWordSizeText = DeviceMappingInfo.ConvertByteIntoWord(this.Model.TotalSize).ToString(CultureInfo.InvariantCulture);
            this.IsTotalSizeForeColorRed = this.model.ContainsUnconvertedOrNoTargetProgram;
        }
    }

    internal class SortableBindingList<T> : BindingList<T> where T : IComparable<T>
    {
        /// <summary>
        /// GroupBy keeps the first descriptor when two properties share a name. Sort ignores any
        /// name that is not in this map.
        /// </summary>
        private readonly Dictionary<string, PropertyDescriptor> PropertyDescriptorMap =
            TypeDescriptor.GetProperties(typeof(T))
                .Cast<PropertyDescriptor>()
                .GroupBy(x => x.Name)
                .ToDictionary(x => x.Key, x => x.First());

        public SortableBindingList() { }

        private ListSortDirection sortDirection;
        private PropertyDescriptor sortProperty;

        protected override bool SupportsSortingCore { get { return true; } }
        /// <summary>
        /// The list counts as sorted exactly while a sort property is held, and RemoveSortCore
        /// clears it.
        /// </summary>
        protected override bool IsSortedCore { get { return this.sortProperty != null; } }
        protected override ListSortDirection SortDirectionCore { get { return this.sortDirection; } }
        protected override PropertyDescriptor SortPropertyCore { get { return this.sortProperty; } }

        /// <summary>
        /// Sort decides the next state from the current one: an unsorted list goes ascending, the
        /// same property moves from ascending to descending and then to unsorted, and a different
        /// property starts again at ascending.
        /// </summary>
        public void Sort(string propertyName)
        {
            PropertyDescriptor propertyDescriptor;
            if (!this.PropertyDescriptorMap.TryGetValue(propertyName, out propertyDescriptor)) return;

            if (!this.IsSortedCore)
            {
                this.ApplySortCore(propertyDescriptor, ListSortDirection.Ascending);
                return;
            }

            // NOTE: 同じプロパティの場合、昇順なら降順ソート、降順なら元データに戻る
            if (this.SortPropertyCore == propertyDescriptor)
            {
                if (this.SortDirectionCore == ListSortDirection.Ascending)
                {
                    this.ApplySortCore(propertyDescriptor, ListSortDirection.Descending);
                    return;
                }

                this.RemoveSortCore();
                return;
            }

            // NOTE: 別プロパティの場合は昇順ソート
            this.ApplySortCore(propertyDescriptor, ListSortDirection.Ascending);
        }

        /// <summary>
        /// The unsorted order comes from Comparer&lt;T&gt;.Default, which uses T's
        /// IComparable&lt;T&gt;, rather than from the order in which items were inserted.
        /// </summary>
        protected override void RemoveSortCore()
        {
            this.sortDirection = ListSortDirection.Ascending;
            this.sortProperty = null;
            ((List<T>)this.Items).Sort((t1, t2) => Comparer<T>.Default.Compare(t1, t2)); // NOTE: 元データに戻す
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // These fields must be set before sorting, because Compare reads them for every pair.
            this.sortProperty = prop;
            this.sortDirection = direction;
            ((List<T>)this.Items).Sort(this.Compare);
            this.OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        private int Compare(T lhs, T rhs)
        {
            int result;
            // When either item is null, the items themselves are compared, so in ascending order
            // null items come first.
            if (lhs == null || rhs == null)
            {
                result = OnComparison(lhs, rhs);
            }
            else
            {
                object lhsValue = this.sortProperty.GetValue(lhs);
                object rhsValue = this.sortProperty.GetValue(rhs);
                result = OnComparison(lhsValue, rhsValue);
            }
            // Descending order negates the result. For example, a comparison of 1 becomes -1.
            return this.sortDirection == ListSortDirection.Ascending ?  +result : -result;
        }

        private static int OnComparison(object lhsValue, object rhsValue)
        {
            if (lhsValue == null)
            {
                return rhsValue == null ? 0 : -1; // nulls are equal
            }
            if (rhsValue == null)
            {
                return 1; // first has value, second doesn't
            }
            // When the left value implements IComparable, its CompareTo alone decides the order.
            if (lhsValue is IComparable)
            {
                return ((IComparable)lhsValue).CompareTo(rhsValue);
            }
            if (lhsValue.Equals(rhsValue))
            {
                return 0; // both are the same
            }
            // Values that are not comparable and not equal fall back to an ordinal comparison of
            // their ToString text.
            return string.Compare(lhsValue.ToString(), rhsValue.ToString(), StringComparison.Ordinal);
        }
    }
}
