using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts {

    internal class UseDeviceControl : UserControl {

        private readonly Mileria.GXW3.Resource.StringTable.Managed.StringTable m_resourceController;

        // 通过变量名获取控件
        private readonly System.Collections.Generic.Dictionary<string, Label> m_deviceLabelDictionary;

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        #region Component Manager generated code

        internal UseDeviceControl() {
            // 初始化组件
            this.InitializeComponent();

            this.m_resourceController = Mileria.GXW3.Standard.Managed.Singleton<ResourceControllerFactory>.Instance.Create();

            // 设定控件资源
            this.InitializeSettingResource();

            // 创建Dictionary
            this.m_deviceLabelDictionary = new System.Collections.Generic.Dictionary<string, Label>() {
                // 输入
                { "X", this.DeviceX },  { "DX", this.DeviceX },  { "FX" , this.DeviceX },
                // 输出
                { "Y", this.DeviceY },  { "FY", this.DeviceY },  { "DY" , this.DeviceY },
                // 内部继电器 
                { "M", this.DeviceMSM }, { "SM", this.DeviceMSM },
                // 锁存继电器
                { "L" , this.DeviceL },
                // 报警器
                { "F" , this.DeviceF },
                // 边沿继电器
                { "V"   , this.DeviceV },
                // 状态继电器
                { "S"   , this.DeviceS },
                // 链接继电器
                { "B",  this.DeviceBSB }, { "SB", this.DeviceBSB },
                // 数据寄存器
                { "D", this.DeviceDSD }, { "SD", this.DeviceDSD }, { "FD", this.DeviceDSD },
                // 链接寄存器
                { "W", this.DeviceWSW }, { "SW", this.DeviceWSW },
                // 其他站软元件
                { "Jn\\X", this.DeviceJX },
                { "Jn\\Y", this.DeviceJY },
                { "Jn\\B", this.DeviceJB }, { "Jn\\SB", this.DeviceJB },
                { "Jn\\SW", this.DeviceJW }, { "Jn\\W", this.DeviceJW },
                // 特殊模块缓存器
                { "Un\\G", this.DeviceUs }, { "U3En\\HG", this.DeviceUs },
                // 刷新数据寄存器
                { "RD", this.DeviceRD },
                // 变址寄存器
                { "Z",  this.DeviceZ }, { "LZ",   this.DeviceLZ },
                // 文件寄存器
                { "R",  this.DeviceR },
                // 文件寄存器(连号访问)
                { "ZR", this.DeviceZR },
                // 嵌套
                { "N", this.DeviceN },
                // 指针
                { "P", this.DeviceP },
                // 中断指针
                { "I", this.DeviceI },
                // SFC块
                { "BL", this.DeviceBL },
                // SFC转移条件
                { "TR", this.DeviceTR },
                // 网络号指定软元件
                { "J", this.DeviceJ },  
                // I/O号指定软元件
                { "U", this.DeviceU },
                // 十进制常数
                { "K", this.DeviceK },
                // 十六进制常数
                { "H", this.DeviceH },
                // 浮点数
                { "E", this.DeviceE },
                // 字符串常数
                { "””", this.DeviceDL },
                // SFC步
                { "BLn\\S", this.DeviceBLs },
                // 定时器
                { "TC", this.DeviceT }, { "TN", this.DeviceT }, { "TS", this.DeviceT },
                { "LTC", this.DeviceLT }, { "LTN", this.DeviceLT }, { "LTS", this.DeviceLT },
                { "STC", this.DeviceST }, { "STN", this.DeviceST }, { "STS", this.DeviceST },
                { "LSTC", this.DeviceLST }, { "LSTN", this.DeviceLST }, { "LSTS", this.DeviceLST },
                // 计数器
                { "CC", this.DeviceC }, { "CN", this.DeviceC }, { "CS", this.DeviceC },
                { "LCC", this.DeviceLC }, { "LCN", this.DeviceLC }, { "LCS", this.DeviceLC },
                // 安全软元件
                { "SA\\X"  , this.DeviceSAX },
                { "SA\\Y"  , this.DeviceSAY },
                { "SA\\M"  , this.DeviceSAMSM }, { "SA\\SM" , this.DeviceSAMSM },
                { "SA\\B"  , this.DeviceSAB },
                { "SA\\CC" , this.DeviceSAC }, { "SA\\CN" , this.DeviceSAC }, { "SA\\CS" , this.DeviceSAC },
                { "SA\\D"  , this.DeviceSADSD }, { "SA\\SD" , this.DeviceSADSD },
                { "SA\\W"  , this.DeviceSAW },
                { "SA\\TC" , this.DeviceSAT }, { "SA\\TN" , this.DeviceSAT }, { "SA\\TS" , this.DeviceSAT },
                { "SA\\STC", this.DeviceSAST }, { "SA\\STN", this.DeviceSAST }, { "SA\\STS", this.DeviceSAST }
            };
        }

        private void InitializeSettingResource() {
            // 元件-输入
            this.DeviceX.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_X);
            // 元件-输出
            this.DeviceY.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_Y);
            
            // 使用软元件
            this.deviceTitle.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_USE_DEVICE_LABEL);
            // 软元件类型
            this.deviceType.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_TYPE);
           
            // 内部继电器
            this.DeviceMSM.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_MSM);
            // 锁存继电器
            this.DeviceL.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_L);
            // 报警器
            this.DeviceF.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_F);
            // 边沿继电器
            this.DeviceV.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_V);
            // 状态继电器
            this.DeviceS.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_S);
            // 链接继电器
            this.DeviceBSB.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_BSB);
            // 数据寄存器
            this.DeviceDSD.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_DSD);
            // 链接寄存器
            this.DeviceWSW.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_WSW);
            // 其他站输入继电器
            this.DeviceJX.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_JX);
            // 其他站输出继电器
            this.DeviceJY.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_JY);
            // 其他站链接继电器
            this.DeviceJB.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_JBSB);
            // 其他站链接寄存器
            this.DeviceJW.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_JWSW);
            // 特殊模块缓存器
            this.DeviceUs.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_US);
            // 刷新数据寄存器
            this.DeviceRD.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_RD);
            // 变址寄存器
            this.DeviceZ.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_Z);
            // 变址寄存器
            this.DeviceLZ.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_LZ);
            // 文件寄存器
            this.DeviceR.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_R);
            // 文件寄存器(连号访问)
            this.DeviceZR.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_ZR);
            // 嵌套
            this.DeviceN.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_N);
            // 指针
            this.DeviceP.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_P);
            // 中断指针
            this.DeviceI.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_I);
            // SFC块
            this.DeviceBL.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_BL);
            // SFC转移条件
            this.DeviceTR.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_TR);
            // 网络号指定软元件
            this.DeviceJ.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_J);
            // I/O号指定软元件
            this.DeviceU.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_U);
            // 十进制常数
            this.DeviceK.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_K);
            // 十六进制常数
            this.DeviceH.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_H);
            // 浮点数
            this.DeviceE.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_E);
            // 字符串常数
            this.DeviceDL.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_DL);
            // SFC步
            this.DeviceBLs.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_BLS);
            // 定时器
            this.DeviceT.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_T);
            // 长时定时器
            this.DeviceLT.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_LT);
            // 累积定时器
            this.DeviceST.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_ST);
            // 长时计时器
            this.DeviceLST.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_LST);
            // 计数器
            this.DeviceC.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_C);
            // 长时计数器
            this.DeviceLC.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_LC);
            // 安全软元件-输入
            this.DeviceSAX.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAX);
            // 安全软元件-输出
            this.DeviceSAY.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAY);
            // 安全软元件-内部继电器
            this.DeviceSAMSM.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAMSM);
            // 安全软元件-链接继电器
            this.DeviceSAB.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAB);
            // 安全软元件-数据寄存器
            this.DeviceSADSD.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SADSD);
            // 安全软元件-链接寄存器
            this.DeviceSAW.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAW);
            // 安全软元件-计数器
            this.DeviceSAC.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAC);
            // 安全软元件-定时器
            this.DeviceSAT.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAT);
            // 安全软元件-累积定时器
            this.DeviceSAST.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_SAST);
        }

        internal void UpdateUseDevices() {

            // 元件类型
            this.deviceType.Text = this.m_resourceController.GetString(GXW3StringID._STRID_DIA_MOVE_DEVICE_DATA_TYPE) + " : ";

            // 先将全部面板设为默认状态
            foreach (var item in this.m_deviceLabelDictionary) {
                item.Value.BackColor = Control.DefaultBackColor;
                item.Value.ForeColor = Color.LightGray;
            }

            if (this.UseDeviceTable != null) {
                // 取得并设定原先显示软元件的类型
                this.deviceType.Text += DataType;

                // 将存在的软元件对应的面板控件设为使用状态
                foreach (var item in this.UseDeviceTable) {
                    if (m_deviceLabelDictionary.ContainsKey(item)) {
                        // 设定为使用状态
                        m_deviceLabelDictionary[item].BackColor = Color.White;
                        m_deviceLabelDictionary[item].ForeColor = Control.DefaultForeColor;
                    }
                }
            }
        }

        #endregion

        #region 对话框传入/传出成员

        /// <summary>
        /// 软元件类型
        /// </summary>
        internal string DataType {
            get;
            set;
        }

        /// <summary>
        /// 使用软元件表
        /// </summary>
        internal string[] UseDeviceTable {
            get;
            set;
        }

        #endregion

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.DeviceX = new System.Windows.Forms.Label();
            this.DeviceY = new System.Windows.Forms.Label();
            this.DeviceST = new System.Windows.Forms.Label();
            this.deviceTitle = new System.Windows.Forms.Label();
            this.deviceType = new System.Windows.Forms.Label();
            this.DeviceMSM = new System.Windows.Forms.Label();
            this.DeviceL = new System.Windows.Forms.Label();
            this.DeviceF = new System.Windows.Forms.Label();
            this.DeviceV = new System.Windows.Forms.Label();
            this.DeviceS = new System.Windows.Forms.Label();
            this.DeviceBSB = new System.Windows.Forms.Label();
            this.DeviceDSD = new System.Windows.Forms.Label();
            this.DeviceWSW = new System.Windows.Forms.Label();
            this.DeviceJB = new System.Windows.Forms.Label();
            this.DeviceJW = new System.Windows.Forms.Label();
            this.DeviceUs = new System.Windows.Forms.Label();
            this.DeviceZ = new System.Windows.Forms.Label();
            this.DeviceR = new System.Windows.Forms.Label();
            this.DeviceZR = new System.Windows.Forms.Label();
            this.DeviceN = new System.Windows.Forms.Label();
            this.DeviceP = new System.Windows.Forms.Label();
            this.DeviceI = new System.Windows.Forms.Label();
            this.DeviceBL = new System.Windows.Forms.Label();
            this.DeviceTR = new System.Windows.Forms.Label();
            this.DeviceJ = new System.Windows.Forms.Label();
            this.DeviceU = new System.Windows.Forms.Label();
            this.DeviceK = new System.Windows.Forms.Label();
            this.DeviceH = new System.Windows.Forms.Label();
            this.DeviceE = new System.Windows.Forms.Label();
            this.DeviceDL = new System.Windows.Forms.Label();
            this.DeviceBLs = new System.Windows.Forms.Label();
            this.DeviceT = new System.Windows.Forms.Label();
            this.DeviceC = new System.Windows.Forms.Label();
            this.DeviceJY = new System.Windows.Forms.Label();
            this.DeviceJX = new System.Windows.Forms.Label();
            this.DeviceRD = new System.Windows.Forms.Label();
            this.DeviceLZ = new System.Windows.Forms.Label();
            this.DeviceLT = new System.Windows.Forms.Label();
            this.DeviceLST = new System.Windows.Forms.Label();
            this.DeviceLC = new System.Windows.Forms.Label();
            this.DeviceSAX = new System.Windows.Forms.Label();
            this.DeviceSAY = new System.Windows.Forms.Label();
            this.DeviceSAMSM = new System.Windows.Forms.Label();
            this.DeviceSAB = new System.Windows.Forms.Label();
            this.DeviceSAC = new System.Windows.Forms.Label();
            this.DeviceSADSD = new System.Windows.Forms.Label();
            this.DeviceSAW = new System.Windows.Forms.Label();
            this.DeviceSAT = new System.Windows.Forms.Label();
            this.DeviceSAST = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // DeviceX
            // 
            this.DeviceX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceX.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceX.Location = new System.Drawing.Point(13, 20);
            this.DeviceX.Name = "DeviceX";
            this.DeviceX.Size = new System.Drawing.Size(20, 20);
            this.DeviceX.TabIndex = 0;
            this.DeviceX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceY
            // 
            this.DeviceY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceY.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceY.Location = new System.Drawing.Point(33, 20);
            this.DeviceY.Name = "DeviceY";
            this.DeviceY.Size = new System.Drawing.Size(20, 20);
            this.DeviceY.TabIndex = 1;
            this.DeviceY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceST
            // 
            this.DeviceST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceST.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceST.Location = new System.Drawing.Point(100, 60);
            this.DeviceST.Name = "DeviceST";
            this.DeviceST.Size = new System.Drawing.Size(23, 20);
            this.DeviceST.TabIndex = 2;
            this.DeviceST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deviceTitle
            // 
            this.deviceTitle.AutoSize = true;
            this.deviceTitle.Location = new System.Drawing.Point(13, 5);
            this.deviceTitle.Name = "deviceTitle";
            this.deviceTitle.Size = new System.Drawing.Size(0, 12);
            this.deviceTitle.TabIndex = 3;
            // 
            // deviceType
            // 
            this.deviceType.AutoSize = true;
            this.deviceType.Location = new System.Drawing.Point(155, 5);
            this.deviceType.Name = "deviceType";
            this.deviceType.Size = new System.Drawing.Size(0, 12);
            this.deviceType.TabIndex = 4;
            // 
            // DeviceMSM
            // 
            this.DeviceMSM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceMSM.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceMSM.Location = new System.Drawing.Point(53, 20);
            this.DeviceMSM.Name = "DeviceMSM";
            this.DeviceMSM.Size = new System.Drawing.Size(39, 20);
            this.DeviceMSM.TabIndex = 5;
            this.DeviceMSM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceL
            // 
            this.DeviceL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceL.Location = new System.Drawing.Point(92, 20);
            this.DeviceL.Name = "DeviceL";
            this.DeviceL.Size = new System.Drawing.Size(20, 20);
            this.DeviceL.TabIndex = 6;
            this.DeviceL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceF
            // 
            this.DeviceF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceF.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceF.Location = new System.Drawing.Point(112, 20);
            this.DeviceF.Name = "DeviceF";
            this.DeviceF.Size = new System.Drawing.Size(20, 20);
            this.DeviceF.TabIndex = 7;
            this.DeviceF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceV
            // 
            this.DeviceV.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceV.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceV.Location = new System.Drawing.Point(132, 20);
            this.DeviceV.Name = "DeviceV";
            this.DeviceV.Size = new System.Drawing.Size(20, 20);
            this.DeviceV.TabIndex = 8;
            this.DeviceV.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceS
            // 
            this.DeviceS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceS.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceS.Location = new System.Drawing.Point(152, 20);
            this.DeviceS.Name = "DeviceS";
            this.DeviceS.Size = new System.Drawing.Size(20, 20);
            this.DeviceS.TabIndex = 9;
            this.DeviceS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceBSB
            // 
            this.DeviceBSB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceBSB.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceBSB.Location = new System.Drawing.Point(172, 20);
            this.DeviceBSB.Name = "DeviceBSB";
            this.DeviceBSB.Size = new System.Drawing.Size(39, 20);
            this.DeviceBSB.TabIndex = 10;
            this.DeviceBSB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceDSD
            // 
            this.DeviceDSD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceDSD.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceDSD.Location = new System.Drawing.Point(211, 20);
            this.DeviceDSD.Name = "DeviceDSD";
            this.DeviceDSD.Size = new System.Drawing.Size(39, 20);
            this.DeviceDSD.TabIndex = 11;
            this.DeviceDSD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceWSW
            // 
            this.DeviceWSW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceWSW.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceWSW.Location = new System.Drawing.Point(250, 20);
            this.DeviceWSW.Name = "DeviceWSW";
            this.DeviceWSW.Size = new System.Drawing.Size(39, 20);
            this.DeviceWSW.TabIndex = 12;
            this.DeviceWSW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceJB
            // 
            this.DeviceJB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceJB.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceJB.Location = new System.Drawing.Point(363, 20);
            this.DeviceJB.Name = "DeviceJB";
            this.DeviceJB.Size = new System.Drawing.Size(37, 20);
            this.DeviceJB.TabIndex = 13;
            this.DeviceJB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceJW
            // 
            this.DeviceJW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceJW.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceJW.Location = new System.Drawing.Point(400, 20);
            this.DeviceJW.Name = "DeviceJW";
            this.DeviceJW.Size = new System.Drawing.Size(37, 20);
            this.DeviceJW.TabIndex = 14;
            this.DeviceJW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceUs
            // 
            this.DeviceUs.BackColor = System.Drawing.SystemColors.Control;
            this.DeviceUs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceUs.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceUs.Location = new System.Drawing.Point(13, 40);
            this.DeviceUs.Name = "DeviceUs";
            this.DeviceUs.Size = new System.Drawing.Size(36, 20);
            this.DeviceUs.TabIndex = 15;
            this.DeviceUs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceZ
            // 
            this.DeviceZ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceZ.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceZ.Location = new System.Drawing.Point(85, 40);
            this.DeviceZ.Name = "DeviceZ";
            this.DeviceZ.Size = new System.Drawing.Size(20, 20);
            this.DeviceZ.TabIndex = 16;
            this.DeviceZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceR
            // 
            this.DeviceR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceR.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceR.Location = new System.Drawing.Point(138, 40);
            this.DeviceR.Name = "DeviceR";
            this.DeviceR.Size = new System.Drawing.Size(20, 20);
            this.DeviceR.TabIndex = 17;
            this.DeviceR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceZR
            // 
            this.DeviceZR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceZR.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceZR.Location = new System.Drawing.Point(158, 40);
            this.DeviceZR.Name = "DeviceZR";
            this.DeviceZR.Size = new System.Drawing.Size(33, 20);
            this.DeviceZR.TabIndex = 18;
            this.DeviceZR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceN
            // 
            this.DeviceN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceN.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceN.Location = new System.Drawing.Point(191, 40);
            this.DeviceN.Name = "DeviceN";
            this.DeviceN.Size = new System.Drawing.Size(20, 20);
            this.DeviceN.TabIndex = 19;
            this.DeviceN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceP
            // 
            this.DeviceP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceP.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceP.Location = new System.Drawing.Point(211, 40);
            this.DeviceP.Name = "DeviceP";
            this.DeviceP.Size = new System.Drawing.Size(20, 20);
            this.DeviceP.TabIndex = 20;
            this.DeviceP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceI
            // 
            this.DeviceI.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceI.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceI.Location = new System.Drawing.Point(231, 40);
            this.DeviceI.Name = "DeviceI";
            this.DeviceI.Size = new System.Drawing.Size(20, 20);
            this.DeviceI.TabIndex = 21;
            this.DeviceI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceBL
            // 
            this.DeviceBL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceBL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceBL.Location = new System.Drawing.Point(251, 40);
            this.DeviceBL.Name = "DeviceBL";
            this.DeviceBL.Size = new System.Drawing.Size(33, 20);
            this.DeviceBL.TabIndex = 22;
            this.DeviceBL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceTR
            // 
            this.DeviceTR.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceTR.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceTR.Location = new System.Drawing.Point(284, 40);
            this.DeviceTR.Name = "DeviceTR";
            this.DeviceTR.Size = new System.Drawing.Size(33, 20);
            this.DeviceTR.TabIndex = 23;
            this.DeviceTR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceJ
            // 
            this.DeviceJ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceJ.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceJ.Location = new System.Drawing.Point(317, 40);
            this.DeviceJ.Name = "DeviceJ";
            this.DeviceJ.Size = new System.Drawing.Size(20, 20);
            this.DeviceJ.TabIndex = 24;
            this.DeviceJ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceU
            // 
            this.DeviceU.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceU.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceU.Location = new System.Drawing.Point(337, 40);
            this.DeviceU.Name = "DeviceU";
            this.DeviceU.Size = new System.Drawing.Size(20, 20);
            this.DeviceU.TabIndex = 25;
            this.DeviceU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceK
            // 
            this.DeviceK.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceK.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceK.Location = new System.Drawing.Point(357, 40);
            this.DeviceK.Name = "DeviceK";
            this.DeviceK.Size = new System.Drawing.Size(20, 20);
            this.DeviceK.TabIndex = 26;
            this.DeviceK.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceH
            // 
            this.DeviceH.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceH.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceH.Location = new System.Drawing.Point(377, 40);
            this.DeviceH.Name = "DeviceH";
            this.DeviceH.Size = new System.Drawing.Size(20, 20);
            this.DeviceH.TabIndex = 27;
            this.DeviceH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceE
            // 
            this.DeviceE.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceE.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceE.Location = new System.Drawing.Point(397, 40);
            this.DeviceE.Name = "DeviceE";
            this.DeviceE.Size = new System.Drawing.Size(20, 20);
            this.DeviceE.TabIndex = 28;
            this.DeviceE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceDL
            // 
            this.DeviceDL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceDL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceDL.Location = new System.Drawing.Point(417, 40);
            this.DeviceDL.Name = "DeviceDL";
            this.DeviceDL.Size = new System.Drawing.Size(20, 20);
            this.DeviceDL.TabIndex = 29;
            this.DeviceDL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceBLs
            // 
            this.DeviceBLs.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceBLs.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceBLs.Location = new System.Drawing.Point(13, 60);
            this.DeviceBLs.Name = "DeviceBLs";
            this.DeviceBLs.Size = new System.Drawing.Size(34, 20);
            this.DeviceBLs.TabIndex = 30;
            this.DeviceBLs.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceT
            // 
            this.DeviceT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceT.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceT.Location = new System.Drawing.Point(47, 60);
            this.DeviceT.Name = "DeviceT";
            this.DeviceT.Size = new System.Drawing.Size(20, 20);
            this.DeviceT.TabIndex = 31;
            this.DeviceT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceC
            // 
            this.DeviceC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceC.Location = new System.Drawing.Point(156, 60);
            this.DeviceC.Name = "DeviceC";
            this.DeviceC.Size = new System.Drawing.Size(20, 20);
            this.DeviceC.TabIndex = 32;
            this.DeviceC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceJY
            // 
            this.DeviceJY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceJY.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceJY.Location = new System.Drawing.Point(326, 20);
            this.DeviceJY.Name = "DeviceJY";
            this.DeviceJY.Size = new System.Drawing.Size(37, 20);
            this.DeviceJY.TabIndex = 34;
            this.DeviceJY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceJX
            // 
            this.DeviceJX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceJX.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceJX.Location = new System.Drawing.Point(289, 20);
            this.DeviceJX.Name = "DeviceJX";
            this.DeviceJX.Size = new System.Drawing.Size(37, 20);
            this.DeviceJX.TabIndex = 33;
            this.DeviceJX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceRD
            // 
            this.DeviceRD.BackColor = System.Drawing.SystemColors.Control;
            this.DeviceRD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceRD.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceRD.Location = new System.Drawing.Point(49, 40);
            this.DeviceRD.Name = "DeviceRD";
            this.DeviceRD.Size = new System.Drawing.Size(36, 20);
            this.DeviceRD.TabIndex = 36;
            this.DeviceRD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceLZ
            // 
            this.DeviceLZ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceLZ.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceLZ.Location = new System.Drawing.Point(105, 40);
            this.DeviceLZ.Name = "DeviceLZ";
            this.DeviceLZ.Size = new System.Drawing.Size(33, 20);
            this.DeviceLZ.TabIndex = 37;
            this.DeviceLZ.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceLT
            // 
            this.DeviceLT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceLT.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceLT.Location = new System.Drawing.Point(67, 60);
            this.DeviceLT.Name = "DeviceLT";
            this.DeviceLT.Size = new System.Drawing.Size(33, 20);
            this.DeviceLT.TabIndex = 38;
            this.DeviceLT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceLST
            // 
            this.DeviceLST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceLST.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceLST.Location = new System.Drawing.Point(123, 60);
            this.DeviceLST.Name = "DeviceLST";
            this.DeviceLST.Size = new System.Drawing.Size(33, 20);
            this.DeviceLST.TabIndex = 39;
            this.DeviceLST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceLC
            // 
            this.DeviceLC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceLC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceLC.Location = new System.Drawing.Point(176, 60);
            this.DeviceLC.Name = "DeviceLC";
            this.DeviceLC.Size = new System.Drawing.Size(33, 20);
            this.DeviceLC.TabIndex = 40;
            this.DeviceLC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAX
            // 
            this.DeviceSAX.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAX.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAX.Location = new System.Drawing.Point(209, 60);
            this.DeviceSAX.Name = "DeviceSAX";
            this.DeviceSAX.Size = new System.Drawing.Size(47, 20);
            this.DeviceSAX.TabIndex = 41;
            this.DeviceSAX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAY
            // 
            this.DeviceSAY.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAY.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAY.Location = new System.Drawing.Point(256, 60);
            this.DeviceSAY.Name = "DeviceSAY";
            this.DeviceSAY.Size = new System.Drawing.Size(47, 20);
            this.DeviceSAY.TabIndex = 42;
            this.DeviceSAY.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAMSM
            // 
            this.DeviceSAMSM.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAMSM.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAMSM.Location = new System.Drawing.Point(304, 60);
            this.DeviceSAMSM.Name = "DeviceSAMSM";
            this.DeviceSAMSM.Size = new System.Drawing.Size(86, 20);
            this.DeviceSAMSM.TabIndex = 43;
            this.DeviceSAMSM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAB
            // 
            this.DeviceSAB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAB.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAB.Location = new System.Drawing.Point(390, 60);
            this.DeviceSAB.Name = "DeviceSAB";
            this.DeviceSAB.Size = new System.Drawing.Size(47, 20);
            this.DeviceSAB.TabIndex = 44;
            this.DeviceSAB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSADSD
            // 
            this.DeviceSADSD.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSADSD.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSADSD.Location = new System.Drawing.Point(13, 80);
            this.DeviceSADSD.Name = "DeviceSADSD";
            this.DeviceSADSD.Size = new System.Drawing.Size(86, 20);
            this.DeviceSADSD.TabIndex = 45;
            this.DeviceSADSD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAW
            // 
            this.DeviceSAW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAW.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAW.Location = new System.Drawing.Point(99, 80);
            this.DeviceSAW.Name = "DeviceSAW";
            this.DeviceSAW.Size = new System.Drawing.Size(47, 20);
            this.DeviceSAW.TabIndex = 46;
            this.DeviceSAW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAT
            // 
            this.DeviceSAT.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAT.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAT.Location = new System.Drawing.Point(146, 80);
            this.DeviceSAT.Name = "DeviceSAT";
            this.DeviceSAT.Size = new System.Drawing.Size(47, 20);
            this.DeviceSAT.TabIndex = 47;
            this.DeviceSAT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAST
            // 
            this.DeviceSAST.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAST.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAST.Location = new System.Drawing.Point(194, 80);
            this.DeviceSAST.Name = "DeviceSAST";
            this.DeviceSAST.Size = new System.Drawing.Size(47, 20);
            this.DeviceSAST.TabIndex = 48;
            this.DeviceSAST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DeviceSAC
            // 
            this.DeviceSAC.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DeviceSAC.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.DeviceSAC.Location = new System.Drawing.Point(241, 80);
            this.DeviceSAC.Name = "DeviceSAC";
            this.DeviceSAC.Size = new System.Drawing.Size(47, 20);
            this.DeviceSAC.TabIndex = 49;
            this.DeviceSAC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UseDeviceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.DeviceLC);
            this.Controls.Add(this.DeviceLST);
            this.Controls.Add(this.DeviceLT);
            this.Controls.Add(this.DeviceLZ);
            this.Controls.Add(this.DeviceRD);
            this.Controls.Add(this.DeviceJY);
            this.Controls.Add(this.DeviceJX);
            this.Controls.Add(this.DeviceY);
            this.Controls.Add(this.DeviceX);
            this.Controls.Add(this.DeviceC);
            this.Controls.Add(this.DeviceT);
            this.Controls.Add(this.DeviceBLs);
            this.Controls.Add(this.DeviceDL);
            this.Controls.Add(this.DeviceE);
            this.Controls.Add(this.DeviceH);
            this.Controls.Add(this.DeviceK);
            this.Controls.Add(this.DeviceU);
            this.Controls.Add(this.DeviceJ);
            this.Controls.Add(this.DeviceTR);
            this.Controls.Add(this.DeviceBL);
            this.Controls.Add(this.DeviceI);
            this.Controls.Add(this.DeviceP);
            this.Controls.Add(this.DeviceN);
            this.Controls.Add(this.DeviceZR);
            this.Controls.Add(this.DeviceR);
            this.Controls.Add(this.DeviceZ);
            this.Controls.Add(this.DeviceUs);
            this.Controls.Add(this.DeviceJW);
            this.Controls.Add(this.DeviceJB);
            this.Controls.Add(this.DeviceWSW);
            this.Controls.Add(this.DeviceDSD);
            this.Controls.Add(this.DeviceBSB);
            this.Controls.Add(this.DeviceS);
            this.Controls.Add(this.DeviceV);
            this.Controls.Add(this.DeviceF);
            this.Controls.Add(this.DeviceL);
            this.Controls.Add(this.DeviceMSM);
            this.Controls.Add(this.deviceType);
            this.Controls.Add(this.deviceTitle);
            this.Controls.Add(this.DeviceST);
            this.Controls.Add(this.DeviceSAX);
            this.Controls.Add(this.DeviceSAY);
            this.Controls.Add(this.DeviceSAMSM);
            this.Controls.Add(this.DeviceSAB);
            this.Controls.Add(this.DeviceSADSD);
            this.Controls.Add(this.DeviceSAW);
            this.Controls.Add(this.DeviceSAC);
            this.Controls.Add(this.DeviceSAT);
            this.Controls.Add(this.DeviceSAST);
            this.Name = "UseDeviceControl";
            this.Size = new System.Drawing.Size(485, 112);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label DeviceY;
        private Label DeviceST;
        private Label deviceTitle;
        private Label deviceType;
        private Label DeviceMSM;
        private Label DeviceL;
        private Label DeviceF;
        private Label DeviceV;
        private Label DeviceS;
        private Label DeviceBSB;
        private Label DeviceDSD;
        private Label DeviceWSW;
        private Label DeviceJB;
        private Label DeviceJW;
        private Label DeviceUs;
        private Label DeviceZ;
        private Label DeviceR;
        private Label DeviceZR;
        private Label DeviceN;
        private Label DeviceP;
        private Label DeviceI;
        private Label DeviceBL;
        private Label DeviceTR;
        private Label DeviceJ;
        private Label DeviceU;
        private Label DeviceK;
        private Label DeviceH;
        private Label DeviceE;
        private Label DeviceDL;
        private Label DeviceBLs;
        private Label DeviceT;
        private Label DeviceC;
        private Label DeviceX;
        private Label DeviceJY;
        private Label DeviceJX;
        private Label DeviceRD;
        private Label DeviceLZ;
        private Label DeviceLT;
        private Label DeviceLST;
        private Label DeviceLC;
        private Label DeviceSAX;
        private Label DeviceSAY;
        private Label DeviceSAMSM;
        private Label DeviceSAB;
        private Label DeviceSAC;
        private Label DeviceSADSD;
        private Label DeviceSAW;
        private Label DeviceSAT;
        private Label DeviceSAST;
    }

}
