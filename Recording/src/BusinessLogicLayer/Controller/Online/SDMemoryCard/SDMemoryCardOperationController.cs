using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Recording.BusinessLogicLayer.ModelData.Common;
using Recording.BusinessLogicLayer.ModelData.Online.SDMemoryCardData;
using Recording.CallbackIF;
using Recording.DataAccessLayer.ExternalCommunication;
using Recording.Properties;
using Recording.UserInterfaceLayer.Helper.ProgressForms.Engine;
using static Recording.UserInterfaceLayer.Helper.ProgressForms.Engine.Procedure;
using Recording.UserInterfaceLayer.Helper.ProgressForms;
using Recording.UserInterfaceLayer.View.Helper;
using Recording.UserInterfaceLayer.View.Online.SDMemoryCard;

namespace Recording.BusinessLogicLayer.Controller.Online.SDMemoryCard
{
    /// <summary>
    /// Processing Control Class for the SD Memory Card Operation Form.
    /// </summary>
    public class SDMemoryCardOperationController
    {
        #region private field
        /// <summary>
        /// Application Base Class.
        /// </summary>
        private IWin32Window view;
        /// <summary>
        /// Target I/O Number.
        /// </summary>
        private int ioNumber = int.MaxValue;
        /// <summary>
        /// Data Class for the SD Memory Card Operation Form.
        /// </summary>
        private SDMemoryCardData sdMemoryCardData;
        /// <summary>
        /// List of I/O Numbers for the slave units.
        /// </summary>
        private readonly List<ushort> slaveUnitIONumberList = new List<ushort>();
        #endregion

        #region Initialize
        /// <summary>
        /// Constructor.
        /// </summary>
        public SDMemoryCardOperationController()
        {
        }
        #endregion

        #region Function
        /// <summary>
        /// Processing to show the SD Memory Card Operation Form.
        /// </summary>
        /// <param name="owner">Application Base Class.<param>
        /// <param name="entityCallback">Instance for the Entity Callback Interface.</param>
        /// <param name="platformCallback">Instance for the Platform Callback Interface.</param>
        /// <param name="ioNumber">Communication destination I/O Number.</param>
        /// <returns>Dialog Results.</returns>
        public DialogResult ShowSDMemoryCardOperationForm(IWin32Window owner, IEntityCallback entityCallback, IPlatformCallback platformCallback, int ioNumber)
        {
            // Stored before connecting because CheckIoNumber compares against it on every later
            // connect as well.
            this.ioNumber = ioNumber;
            using (var data = EntityDataHolder.Instance)
            {
                // Loaded the definition data to hold data class.
                data.Load(entityCallback, EntityDataHolder.AdditionalLoadTarget.None);
                // Change the culture.
                var culture = new CultureInfo(data.EntityData.Culture);
                // Both cultures are set so that formatting and resource strings in the dialog
                // follow the definition data's culture.
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
                // Set the Communication Accessor.
                SDMemoryCardCommunicationAccessor.Get(ConnectTarget.CPU, platformCallback);
                // Release in finally runs on every exit path, including the early Cancel returns
                // and after the dialog closes.
                try
                {
                    // Connect to the target.
                    if (!SDMemoryCardCommunicationAccessor.Connect(new PlatformConnectSetting()))
                    {
                        // Display the last error message.
                        SDMemoryCardCommunicationAccessor.ShowLastErrorMessage(owner, 0);
                        // Line off for screen display.
                        return DialogResult.Cancel;
                    }

                    ushort[] slaveIONumberList;
                    // When the slave query fails, an empty list is used, so only the connected
                    // station's own I/O number passes the check. The list is appended to, not
                    // replaced, so a second call on the same instance adds duplicates.
                    if (!SDMemoryCardCommunicationAccessor.GetSlaveUnitInfo((ushort)(SDMemoryCardCommunicationAccessor.Setting as PlatformConnectSetting).IONumber, out slaveIONumberList))
                        slaveIONumberList = new ushort[] { };
                    slaveUnitIONumberList.AddRange(slaveIONumberList);

                    // The check runs after the slave list is filled; otherwise a valid slave
                    // number would be rejected.
                    if (!CheckIoNumber(owner))
                    {
                        return DialogResult.Cancel;
                    }

                    // Update the data in the communication target.
                    sdMemoryCardData = new SDMemoryCardData();
                    // The card state is read once here so the dialog opens with current data, and
                    // the connection is closed before the modal dialog is shown.
                    if (!sdMemoryCardData.UpdateSDMemoryCardData())
                    {
                        // Display the last error message.
                        SDMemoryCardCommunicationAccessor.ShowLastErrorMessage(owner, 0);
                        // Line off for screen display.
                        return DialogResult.Cancel;
                    }

                    // Disconnect
                    SDMemoryCardCommunicationAccessor.Disconnect();

                    // Show the SD Memory Card Operation Form.
                    using (var view = new SDMemoryCardOperationView(this, sdMemoryCardData))
                    {
                        // Kept as the owner for messages raised by later refresh and format calls
                        // made from the dialog.
                        this.view = view;
                        return view.ShowDialog(owner);
                    }
                }
                finally
                {
                    // Release the Communication Accessor.
                    SDMemoryCardCommunicationAccessor.Release();
                }
            }
        }

        /// <summary>
        /// Processing for updating the data in the communication target.
        /// </summary>
        internal void UpdateSDMemoryCardData()
        {
            // Each refresh opens its own connection and always disconnects in finally, so no
            // connection stays open between user actions.
            try
            {
                // Connect to the target.
                if (!SDMemoryCardCommunicationAccessor.Connect(new PlatformConnectSetting()))
                {
                    // Display the last error message.
                    SDMemoryCardCommunicationAccessor.ShowLastErrorMessage(view, 0);
                    // The data is marked invalid on connect or station failure so the dialog does
                    // not show stale card state.
                    sdMemoryCardData.SetInvalid();
                    // Line off for screen display.
                    return;
                }

                // The station is checked again on each connect because the new connection setting
                // may not carry the slave number set earlier.
                if (!CheckIoNumber(view))
                {
                    sdMemoryCardData.SetInvalid();
                    return;
                }

                // Update the data in the communication target.
                if (!sdMemoryCardData.UpdateSDMemoryCardData())
                {
                    // Display the last error message.
                    SDMemoryCardCommunicationAccessor.ShowLastErrorMessage(view, 0);
                }
            }
            finally
            {
                // Disconnect
                SDMemoryCardCommunicationAccessor.Disconnect();
            }
        }

        /// <summary>
        /// Method for the processing to initialize the SD Memory Card.
        /// </summary>
        internal bool InitializeSDMemoryCard()
        {
            // Formatting follows the same connect, check and always-disconnect pattern as the
            // refresh.
            try
            {
                // Connect to the target.
                if (!SDMemoryCardCommunicationAccessor.Connect(new PlatformConnectSetting()))
                {
                    // Display the last error message.
                    SDMemoryCardCommunicationAccessor.ShowLastErrorMessage(view, 0);
                    sdMemoryCardData.SetInvalid();
                    // Line off for screen display.
                    return false;
                }

                if (!CheckIoNumber(view))
                {
                    sdMemoryCardData.SetInvalid();
                    return false;
                }

                // Setting parameters for the progress.
                var setting = new ProgressSetting
                {
                    // Set the title.
                    ProgressFormTitle = UIResources.UI_01040007,
                    // Set the type.
                    Style = ProgressSetting.ProgressStyle.Marquee,
                    // Overview.
                    Overview = UIResources.UI_01040008,
                    // Button name.
                    ProgressFormButton = UIResources.UI_00000002,
                };

                // Anything other than Complete is treated as failure below.
                var procedureResult = Result.Init;
                // Setting the change.
                using (var form = new NoCancelProgressForm())
                using (var planner = new Planner(form))
                using (var phase = new SDMemoryCardInitializePhase(setting))
                {
                    // The progress form is run with an STA invoker.
                    form.InvokerApartmentState = ApartmentState.STA;
                    form.SettingChange(setting);
                    planner.Items.Enqueue(phase);

                    // Set the progress.
                    procedureResult = planner.Execute(view);
                }

                // Only a complete run reports success; any other result shows the last
                // communication error and invalidates the card data.
                if (procedureResult == Result.Complete)
                {
                    MessageHelper.ShowInformationMessage(view, UIMessages.MI_01040002);
                    return true;
                }

                // Display the last error message.
                SDMemoryCardCommunicationAccessor.ShowLastErrorMessage(view, 0);
                sdMemoryCardData.SetInvalid();
                return false;
            }
            finally
            {
                // Disconnect.
                SDMemoryCardCommunicationAccessor.Disconnect();
            }
        }

        /// <summary>
        /// Returns a string that lists I/O numbers.
        /// </summary>
        /// <param name="ioNoList">List of the I/O Numbers.</param>
        /// <returns>Line Breakable string with I/O numbers.</returns>
        private static string GetIoNoTextLines(List<ushort> ioNoList)
        {
            var builder = new StringBuilder();
            for(int i = 0; i < ioNoList.Count; i++)
            {
                // Each number is written as four uppercase hex digits, so 32 becomes "0020".
                builder.Append(string.Format(CultureInfo.InvariantCulture, $"{ioNoList[i].ToString("X4", CultureInfo.InvariantCulture)}"));
                // A comma goes between items only, never after the last one.
                if(i != ioNoList.Count - 1)
                {
                    builder.Append(string.Format(CultureInfo.InvariantCulture, $","));
                }
            }

            // On an empty list the result is an empty string.
            return builder.ToString().TrimEnd();
        }

        /// <summary>
        /// Check if the IO number of the connected station is different from the IO number of the specified station.
        /// </summary>
        /// <param name="owner">Application Base Class.</param>
        /// <returns>Result.</returns>
        private bool CheckIoNumber(IWin32Window owner)
        {
            var connectSetting = SDMemoryCardCommunicationAccessor.Setting as PlatformConnectSetting;
            // A match with the connected station's own I/O number passes without any change to the
            // setting.
            if (connectSetting.IONumber != ioNumber)
            {
                if (slaveUnitIONumberList.Count>0)
                {
                    // A slave is accepted only when it appears in the list read at open time; the
                    // connection setting is then re-pointed to that slave's I/O number, keeping
                    // the CPU number, so later calls address the slave rather than the master.
                    if (slaveUnitIONumberList.Contains((ushort)ioNumber))
                    {
                        connectSetting.SetData(new List<string> { ioNumber.ToString(CultureInfo.InvariantCulture), connectSetting.CPUNumber.ToString(CultureInfo.InvariantCulture) });
                        return true;
                    }
                    else
                    {
                        // The message lists the connected master together with every slave, sorted
                        // ascending, so the operator sees every station that can be chosen. For
                        // master 0x0010 with slaves 0x0030 and 0x0020, the text is
                        // "0010,0020,0030".
                        var ioNumberList = new List<ushort> { (ushort)connectSetting.IONumber };
                        ioNumberList.AddRange(slaveUnitIONumberList);
                        ioNumberList = ioNumberList.OrderBy(x => x).ToList();
                        MessageHelper.ShowInformationMessage(owner, string.Format(CultureInfo.InvariantCulture, UIMessages.MI_01040003, GetIoNoTextLines(ioNumberList)));
                        return false;
                    }
                }
                else
                {
                    // With no slaves known, only the connected station is offered; the flow then
                    // reaches the shared return false.
                    MessageHelper.ShowInformationMessage(owner, string.Format(CultureInfo.InvariantCulture, UIMessages.MI_01040003, connectSetting.IONumber.ToString("X4", CultureInfo.InvariantCulture)));
                }
                return false;
            }
            return true;
        }
        #endregion
    }
}
