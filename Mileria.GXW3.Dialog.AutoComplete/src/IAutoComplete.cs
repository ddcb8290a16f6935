using System;
using System.Windows.Forms;
using System.Drawing;

namespace Mileria.GXW3.Dialog.AutoComplete
{
    /// <summary>
    /// 定义自动补全模型对外接口
    /// </summary>
    public interface IAutoComplete
    {
        /// <summary>
        /// 自动补全模型数据行数
        /// </summary>
        int RowCount
        {
            get;
        }

        /// <summary>
        /// 当前选择行序号、获取及定位
        /// </summary>
        int CurrentRow
        {
            get;
            // Setting this moves the selection to the given row; it should stay within zero to
            // RowCount minus one.
            set;
        }

        /// <summary>
        /// 自动补全模型已销毁
        /// </summary>
        bool IsDestruct
        {
            // Once this is true the dialog is gone; callers should check it before calling any
            // other member.
            get;
        }

        /// <summary>
        /// 自动补全模型是否可视
        /// </summary>
        bool IsVisible
        {
            get;
        }

        /// <summary>
        /// 自动补全模型数据列，值模糊筛选
        /// </summary>
        int KeyColumn
        {
            // Index of the column whose values are matched against the typed filter.
            get;
            set;
        }

        /// <summary>
        /// 自动补全模型数据源
        /// </summary>
        object DataSource
        {
            // Write-only: the list is supplied from outside and never read back through this
            // contract.
            set;
        }

        /// <summary>
        /// 当前选择行值数据
        /// </summary>
        string CurrentValue
        {
            // Together with CurrentComment and CurrentAtSign, this is what Decided passes on when
            // a choice is confirmed.
            get;
        }

        /// <summary>
        /// 当前选择行备注数据
        /// </summary>
        string CurrentComment
        {
            get;
        }

        /// <summary>
        /// 当前选择行带“@”数据
        /// </summary>
        bool CurrentAtSign
        {
            // True when the selected entry is marked with "@"; Decided reports the same flag as
            // ItemAtSign.
            get;
        }

        /// <summary>
        /// 自动补全模型状态栏文字并展开
        /// </summary>
        string FooterSettingCaption
        {
            // Setting the caption also expands the status bar, so no separate visibility call is
            // needed to show it.
            set;
        }

        /// <summary>
        /// 获取光标是否在范围内按键起作用
        /// </summary>
        bool IsCursorMode
        {
            // Only when this is true do navigation keys act on the list rather than the editor.
            get;
        }

        /// <summary>
        /// 自动补全确定事件
        /// </summary>
        event AutoCompleteDecidedEventHandler Decided;

        /// <summary>
        /// 异步显示自动补全
        /// </summary>
        /// <param name="filter">值主筛选</param>
        /// <param name="subFilter">值二次筛选</param>
        void Show(string filter, string subFilter);

        /// <summary>
        /// 异步筛选自动补全
        /// </summary>
        /// <param name="filter">值主筛选</param>
        /// <param name="subFilter">值二次筛选</param>
        void Update(string filter, string subFilter);

        /// <summary>
        /// 隐藏自动补全
        /// </summary>
        void HideDialog();

        /// <summary>
        /// 跳转数据首行
        /// </summary>
        void scrollStart();

        /// <summary>
        /// 跳转数据末行
        /// </summary>
        void scrollEnd();

        /// <summary>
        /// 跳转数据上页
        /// </summary>
        void scrollPageUp();

        /// <summary>
        /// 跳转数据下页
        /// </summary>
        void scrollPageDown();

        /// <summary>
        /// 自动调整自动补全模型位置
        /// </summary>
        /// <param name="pt">光标位置</param>
        /// <param name="iRowHeight">行高</param>
        void MoveToFit(System.Drawing.Point pt, int iRowHeight);

        /// <summary>
        /// 设置自动补全是否显示标题
        /// </summary>
        /// <param name="bShow">是否显示</param>
        void SetTitleVisibility(bool bShow);

        /// <summary>
        /// 设置自动补全指定列是否显示
        /// </summary>
        /// <param name="iCol">序号</param>
        /// <param name="bShow">是否显示</param>
        void SetColumnVisibility(int iCol, bool bShow);

        /// <summary>
        /// 设置自动补全是否显示状态栏
        /// </summary>
        /// <param name="bShow">是否显示</param>
        void SetStatusBarVisibility(bool bShow);

        /// <summary>
        /// 处理鼠标滚轮
        /// </summary>
        /// <param name="wParam">wParam</param>
        /// <param name="lParam">lParam</param>
        void ProcessMouseWheelMessage(IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// 设置自动补全的父控件
        /// </summary>
        /// <param name="ldArgmentBox">父控件</param>
        void SetLDArgmentBox(Form ldArgmentBox);
        
        /// <summary>
        /// 判断鼠标位置是否在自动补全弹出对话框上
        /// </summary>
        /// <param name="mousePoint">鼠标位置（窗体-容器）</param>
        /// <returns>判断结果</returns>
        bool IsMouseInAutoDialog(Point mousePoint);

        /// <summary>
        /// 修改自动补全所有控件字体
        /// </summary>
        /// <param name="fontName">字体名称</param>
        void ChangeFontInControl(string fontName);
    }
}
