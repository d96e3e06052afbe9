namespace ModbusTXandTx
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// The form's designer part: every control the code names, laid out plainly. A strip at the top
    /// holds the connection and reading controls; below it one scrolling panel holds a group per
    /// area, with one row per parameter (caption, box, 读取 and 设置).
    /// </summary>
    partial class FemMain
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ReadTimer = new System.Windows.Forms.Timer(this.components);
            this.PortRefreshTimer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.ReadTimer.Tick += new System.EventHandler(this.ReadTimer_Tick);
            this.PortRefreshTimer.Interval = 1000;
            this.SuspendLayout();
            FlowLayoutPanel top = new FlowLayoutPanel { Name = "pnl_Top", Dock = DockStyle.Top, AutoSize = true };
            FlowLayoutPanel body = new FlowLayoutPanel
            {
                Name = "pnl_Body", Dock = DockStyle.Fill, AutoScroll = true,
                FlowDirection = FlowDirection.TopDown, WrapContents = false
            };
            this.Controls.Add(body);
            this.Controls.Add(top);
            FlowLayoutPanel g, r;

            // Always-visible strip at the top
            Cap(top, "串口");
            this.cmb_SerialPort = Combo(top, "cmb_SerialPort", 110);
            Cap(top, "波特率");
            this.cmb_BaudRate = Combo(top, "cmb_BaudRate", 80, true, "9600", "19200", "38400", "57600", "115200");
            (this.btn_OpenSerialPort = Btn(top, "btn_OpenSerialPort", "打开串口")).Click += new System.EventHandler(this.btn_OpenSerialPort_Click);
            Cap(top, "BMU");
            this.cmb_BMUSelect = Combo(top, "cmb_BMUSelect", 70, true, "ID01", "ID02", "ID03", "ID04", "ID05", "ID06", "ID07", "ID08", "ID09", "ID10", "ID11", "ID12", "ID13", "ID14", "ID15", "ID16");
            this.cmb_BMUSelect.SelectedIndexChanged += new System.EventHandler(this.cmb_BMUSelect_SelectedIndexChanged);
            (this.btnRead = Btn(top, "btnRead", "读取")).Click += new System.EventHandler(this.btnRead_Click);
            (this.btn_Start = Btn(top, "btn_Start", "开始读取")).Click += new System.EventHandler(this.btn_Start_Click);
            Cap(top, "间隔(s)");
            this.cmb_ReadIntervalTime = Combo(top, "cmb_ReadIntervalTime", 50, true, "1", "2", "3", "5", "10");
            this.cmb_ReadIntervalTime.SelectedIndexChanged += new System.EventHandler(this.cmb_ReadIntervalTime_SelectedIndexChanged);
            (this.btn_SaveLog = Btn(top, "btn_SaveLog", "保存日志")).Click += new System.EventHandler(this.btn_SaveLog_Click);
            Cap(top, "密码");
            top.Controls.Add(this.txtb_PassWord = Box("txtb_PassWord", 90));
            this.txtb_PassWord.PasswordChar = '*';
            Btn(top, "btn_Login", "登录").Click += new System.EventHandler(this.btn_Login_Click);
            Btn(top, "btn_Clear", "清空").Click += new System.EventHandler(this.btn_Clear_Click);
            Btn(top, "btn_BMSRestart", "重启BMS").Click += new System.EventHandler(this.btn_BMSRestart_Click);
            this.label_Status = Cap(top, "状态", "label_Status");
            this.ProgressBar_Refrash = Bar(top, "ProgressBar_Refrash", 150);
            this.label_RefrashTime = Cap(top, "刷新时间", "label_RefrashTime");
            this.lab_YearMonthDayWeek = Cap(top, "RTC日期", "lab_YearMonthDayWeek");
            this.lab_HourMinuteSecond = Cap(top, "RTC时间", "lab_HourMinuteSecond");
            this.lbl_DebugPassword = Cap(top, "", "lbl_DebugPassword");
            this.lbl_DebugPassword.Visible = false;

            // 实时数据
            g = Group(body, "实时数据");
            Row(g, "总电压(V)", this.txtb_Volt = Box("txtb_Volt"));
            Row(g, "电流(A)", this.txtb_Current = Box("txtb_Current"));
            Row(g, "充放电状态", this.txtb_ChgDsgIndicate = Box("txtb_ChgDsgIndicate"));
            Row(g, "SOC(%)", this.txtb_SOC = Box("txtb_SOC"));
            Row(g, "显示SOC(%)", this.txtb_DisplaySOC = Box("txtb_DisplaySOC"));
            Row(g, "SOH(%)", this.txtb_SOH = Box("txtb_SOH"));
            Row(g, "最高单体电压编号", this.txtb_MAXCellVoltNum = Box("txtb_MAXCellVoltNum"));
            Row(g, "最高单体电压(mV)", this.txtb_MAXCellVolt = Box("txtb_MAXCellVolt"));
            Row(g, "最低单体电压编号", this.txtb_MINCellVoltNum = Box("txtb_MINCellVoltNum"));
            Row(g, "最低单体电压(mV)", this.txtb_MINCellVolt = Box("txtb_MINCellVolt"));
            Row(g, "平均电压(mV)", this.txtb_AveVolt = Box("txtb_AveVolt"));
            Row(g, "最大压差(mV)", this.txtb_MAXDiffVolt = Box("txtb_MAXDiffVolt"));
            Row(g, "最高温度编号", this.txtb_MAXCellTempNum = Box("txtb_MAXCellTempNum"));
            Row(g, "最高温度(℃)", this.txtb_MAXCellTemp = Box("txtb_MAXCellTemp"));
            Row(g, "最低温度编号", this.txtb_MINCellTempNum = Box("txtb_MINCellTempNum"));
            Row(g, "最低温度(℃)", this.txtb_MINCellTemp = Box("txtb_MINCellTemp"));
            Row(g, "MOS管温度(℃)", this.txtb_MosTemp = Box("txtb_MosTemp"));
            Row(g, "环境温度(℃)", this.txtb_EnvTemp = Box("txtb_EnvTemp"));
            Row(g, "均衡温度(℃)", this.txtb_EquTemp = Box("txtb_EquTemp"));
            Row(g, "ResTemp(℃)", this.txtb_ResTemp = Box("txtb_ResTemp"));
            Row(g, "复位次数", this.txtb_ResetNum = Box("txtb_ResetNum"));
            Row(g, "最大充电电流(A)", this.txtb_MAXChgCurrent = Box("txtb_MAXChgCurrent"));
            Row(g, "最大放电电流(A)", this.txtb_MAXDsgCurrent = Box("txtb_MAXDsgCurrent"));
            Row(g, "采样电流2(A)", this.txtb_SampleCurrent2 = Box("txtb_SampleCurrent2"));
            Row(g, "FSA", this.txtb_FSA = Box("txtb_FSA"));
            Row(g, "FSF", this.txtb_FSF = Box("txtb_FSF"));
            Row(g, "FSTV", this.txtb_FSTV = Box("txtb_FSTV"));
            Row(g, "RealCell9Volt", this.txtb_RealCell9Volt = Box("txtb_RealCell9Volt"));
            Row(g, "RealMAXCellVolt", this.txtb_RealMAXCellVolt = Box("txtb_RealMAXCellVolt"));
            Row(g, "软件版本", this.txtb_SoftwareVer = Box("txtb_SoftwareVer"));
            Row(g, "硬件版本", this.txtb_HardwareVer = Box("txtb_HardwareVer"));
            Row(g, "Boot版本", this.txtb_BootVer = Box("txtb_BootVer"));
            Row(g, "单体1电压(mV)", this.txtb_Cell1Volt = Box("txtb_Cell1Volt"));
            Row(g, "单体2电压(mV)", this.txtb_Cell2Volt = Box("txtb_Cell2Volt"));
            Row(g, "单体3电压(mV)", this.txtb_Cell3Volt = Box("txtb_Cell3Volt"));
            Row(g, "单体4电压(mV)", this.txtb_Cell4Volt = Box("txtb_Cell4Volt"));
            Row(g, "单体5电压(mV)", this.txtb_Cell5Volt = Box("txtb_Cell5Volt"));
            Row(g, "单体6电压(mV)", this.txtb_Cell6Volt = Box("txtb_Cell6Volt"));
            Row(g, "单体7电压(mV)", this.txtb_Cell7Volt = Box("txtb_Cell7Volt"));
            Row(g, "单体8电压(mV)", this.txtb_Cell8Volt = Box("txtb_Cell8Volt"));
            Row(g, "单体9电压(mV)", this.txtb_Cell9Volt = Box("txtb_Cell9Volt"));
            Row(g, "单体10电压(mV)", this.txtb_Cell10Volt = Box("txtb_Cell10Volt"));
            Row(g, "单体11电压(mV)", this.txtb_Cell11Volt = Box("txtb_Cell11Volt"));
            Row(g, "单体12电压(mV)", this.txtb_Cell12Volt = Box("txtb_Cell12Volt"));
            Row(g, "单体13电压(mV)", this.txtb_Cell13Volt = Box("txtb_Cell13Volt"));
            Row(g, "单体14电压(mV)", this.txtb_Cell14Volt = Box("txtb_Cell14Volt"));
            Row(g, "单体15电压(mV)", this.txtb_Cell15Volt = Box("txtb_Cell15Volt"));
            Row(g, "单体16电压(mV)", this.txtb_Cell16Volt = Box("txtb_Cell16Volt"));
            Row(g, "温度1(℃)", this.txtb_Cell1Temp = Box("txtb_Cell1Temp"));
            Row(g, "温度2(℃)", this.txtb_Cell2Temp = Box("txtb_Cell2Temp"));
            Row(g, "温度3(℃)", this.txtb_Cell3Temp = Box("txtb_Cell3Temp"));
            Row(g, "温度4(℃)", this.txtb_Cell4Temp = Box("txtb_Cell4Temp"));
            Row(g, "温度5(℃)", this.txtb_Cell5Temp = Box("txtb_Cell5Temp"));
            Row(g, "温度6(℃)", this.txtb_Cell6Temp = Box("txtb_Cell6Temp"));
            Row(g, "温度7(℃)", this.txtb_Cell7Temp = Box("txtb_Cell7Temp"));
            Row(g, "温度8(℃)", this.txtb_Cell8Temp = Box("txtb_Cell8Temp"));
            r = Row(g, "SOC", null);
            this.ProgressBar_SOC = Bar(r, "ProgressBar_SOC", 160);
            this.label_ChgMos = Lamp(g, "label_ChgMos", "充电MOS");
            this.label_DsgMOS = Lamp(g, "label_DsgMOS", "放电MOS");
            this.label_PerChgMOS = Lamp(g, "label_PerChgMOS", "预充MOS");
            this.label_EffChg = Lamp(g, "label_EffChg", "充电");
            this.label_EffDsg = Lamp(g, "label_EffDsg", "放电");
            this.label_CYTERIAProt = Lamp(g, "label_CYTERIAProt", "协议状态");
            this.lab_RUN = Lamp(g, "lab_RUN", "RUN");
            this.lab_ALM = Lamp(g, "lab_ALM", "ALM");
            this.btn_ForceStatus = Btn(g, "btn_ForceStatus", "强制状态");
            Btn(g, "btn_ForcedChgMOS", "强制充电MOS").Click += new System.EventHandler(this.btn_ForcedChgMOS_Click);
            Btn(g, "btn_ForcedDsgMOS", "强制放电MOS").Click += new System.EventHandler(this.btn_ForcedDsgMOS_Click);
            Btn(g, "btn_ForcedChgDsgMOS", "强制充放电MOS").Click += new System.EventHandler(this.btn_ForcedChgDsgMOS_Click);
            Btn(g, "btn_DisForceChgDsgMOS", "取消强制").Click += new System.EventHandler(this.btn_DisForceChgDsgMOS_Click);
            Row(g, "告警", this.txtb_AlarmBox = Box("txtb_AlarmBox", 360));
            this.txtb_AlarmBox.Multiline = true; this.txtb_AlarmBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical; this.txtb_AlarmBox.Height = 120;
            Row(g, "保护", this.txtb_ProtectBox = Box("txtb_ProtectBox", 360));
            this.txtb_ProtectBox.Multiline = true; this.txtb_ProtectBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical; this.txtb_ProtectBox.Height = 120;
            Row(g, "故障", this.txtb_FaultBox = Box("txtb_FaultBox", 360));
            this.txtb_FaultBox.Multiline = true; this.txtb_FaultBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical; this.txtb_FaultBox.Height = 120;

            // 系统参数
            g = Group(body, "系统参数");
            Btn(g, "btnRead_AllMasterConfig", "一键读取").Click += new System.EventHandler(this.btnRead_AllMasterConfig_Click);
            (this.btnSet_AllMasterConfig = Btn(g, "btnSet_AllMasterConfig", "一键设置")).Click += new System.EventHandler(this.btnSet_AllMasterConfig_Click);
            Btn(g, "btnSet_RTCSysTime", "同步系统时间").Click += new System.EventHandler(this.btnSet_RTCSysTime_Click);
            g.SetFlowBreak(g.Controls[g.Controls.Count - 1], true);
            r = Row(g, "均衡闭合压差", this.txtb_EqualCloseDiffVolt = Box("txtb_EqualCloseDiffVolt"));
            Btn(r, "btnRead_EqualCloseDiffVolt", "读取").Click += new System.EventHandler(this.btnRead_EqualCloseDiffVolt_Click);
            (this.btnSet_EqualCloseDiffVolt = Btn(r, "btnSet_EqualCloseDiffVolt", "设置")).Click += new System.EventHandler(this.btnSet_EqualCloseDiffVolt_Click);
            r = Row(g, "均衡单体电压高保护值", this.txtb_EqualCellVoltHighProtect = Box("txtb_EqualCellVoltHighProtect"));
            Btn(r, "btnRead_EqualCellVoltHighProtect", "读取").Click += new System.EventHandler(this.btnRead_EqualCellVoltHighProtect_Click);
            (this.btnSet_EqualCellVoltHighProtect = Btn(r, "btnSet_EqualCellVoltHighProtect", "设置")).Click += new System.EventHandler(this.btnSet_EqualCellVoltHighProtect_Click);
            r = Row(g, "均衡单体电压低保护值", this.txtb_EqualCellVoltLowProtect = Box("txtb_EqualCellVoltLowProtect"));
            Btn(r, "btnRead_EqualCellVoltLowProtect", "读取").Click += new System.EventHandler(this.btnRead_EqualCellVoltLowProtect_Click);
            (this.btnSet_EqualCellVoltLowProtect = Btn(r, "btnSet_EqualCellVoltLowProtect", "设置")).Click += new System.EventHandler(this.btnSet_EqualCellVoltLowProtect_Click);
            r = Row(g, "均衡单体压差高保护值", this.txtb_EqualCellDiffVoltHighProtect = Box("txtb_EqualCellDiffVoltHighProtect"));
            Btn(r, "btnRead_EqualCellDiffVoltHighProtect", "读取").Click += new System.EventHandler(this.btnRead_EqualCellDiffVoltHighProtect_Click);
            (this.btnSet_EqualCellDiffVoltHighProtect = Btn(r, "btnSet_EqualCellDiffVoltHighProtect", "设置")).Click += new System.EventHandler(this.btnSet_EqualCellDiffVoltHighProtect_Click);
            r = Row(g, "均衡温度高保护值", this.txtb_EqualTempHighProtect = Box("txtb_EqualTempHighProtect"));
            Btn(r, "btnRead_EqualTempHighProtect", "读取").Click += new System.EventHandler(this.btnRead_EqualTempHighProtect_Click);
            (this.btnSet_EqualTempHighProtect = Btn(r, "btnSet_EqualTempHighProtect", "设置")).Click += new System.EventHandler(this.btnSet_EqualTempHighProtect_Click);
            r = Row(g, "均衡使能标志", this.txtb_EqualEnableFlags = Box("txtb_EqualEnableFlags"));
            Btn(r, "btnRead_EqualEnableFlags", "读取").Click += new System.EventHandler(this.btnRead_EqualEnableFlags_Click);
            (this.btnSet_EqualEnableFlags = Btn(r, "btnSet_EqualEnableFlags", "设置")).Click += new System.EventHandler(this.btnSet_EqualEnableFlags_Click);
            r = Row(g, "强制均衡标志", this.txtb_ForceEquilFlags = Box("txtb_ForceEquilFlags"));
            Btn(r, "btnRead_ForceEquilFlags", "读取").Click += new System.EventHandler(this.btnRead_ForceEquilFlags_Click);
            (this.btnSet_ForceEquilFlags = Btn(r, "btnSet_ForceEquilFlags", "设置")).Click += new System.EventHandler(this.btnSet_ForceEquilFlags_Click);
            r = Row(g, "系统额定总容量", this.txtb_SysNominalTotalCapacity = Box("txtb_SysNominalTotalCapacity"));
            Btn(r, "btnRead_SysNominalTotalCapacity", "读取").Click += new System.EventHandler(this.btnRead_SysNominalTotalCapacity_Click);
            Btn(r, "btnSet_SysNominalTotalCapacity", "设置").Click += new System.EventHandler(this.btnSet_SysNominalTotalCapacity_Click);
            r = Row(g, "系统总剩余容量ah", this.txtb_SysTotalCapacity = Box("txtb_SysTotalCapacity"));
            Btn(r, "btnRead_SysTotalCapacity", "读取").Click += new System.EventHandler(this.btnRead_SysTotalCapacity_Click);
            (this.btnSet_SysTotalCapacity = Btn(r, "btnSet_SysTotalCapacity", "设置")).Click += new System.EventHandler(this.btnSet_SysTotalCapacity_Click);
            r = Row(g, "系统总SOC值", this.txtb_SysSOC = Box("txtb_SysSOC"));
            Btn(r, "btnRead_SysSOC", "读取").Click += new System.EventHandler(this.btnRead_SysSOC_Click);
            Btn(r, "brnSet_SysSOC", "设置").Click += new System.EventHandler(this.brnSet_SysSOC_Click);
            r = Row(g, "系统总可放电量ah", this.txtb_SysTotalDsgCapacity = Box("txtb_SysTotalDsgCapacity"));
            Btn(r, "btnRead_SysTotalDsgCapacity", "读取").Click += new System.EventHandler(this.btnRead_SysTotalDsgCapacity_Click);
            (this.btnSet_SysTotalDsgCapacity = Btn(r, "btnSet_SysTotalDsgCapacity", "设置")).Click += new System.EventHandler(this.btnSet_SysTotalDsgCapacity_Click);
            r = Row(g, "系统总可放电量wh", this.txtb_SysTotalDsgCapacity1 = Box("txtb_SysTotalDsgCapacity1"));
            Btn(r, "btnRead_SysTotalDsgCapacity1", "读取").Click += new System.EventHandler(this.btnRead_SysTotalDsgCapacity1_Click);
            (this.btnSet_SysTotalDsgCapacity1 = Btn(r, "btnSet_SysTotalDsgCapacity1", "设置")).Click += new System.EventHandler(this.btnSet_SysTotalDsgCapacity1_Click);
            r = Row(g, "系统总可充电量ah", this.txtb_SysTotalChgCapacity = Box("txtb_SysTotalChgCapacity"));
            Btn(r, "btnRead_SysTotalChgCapacity", "读取").Click += new System.EventHandler(this.btnRead_SysTotalChgCapacity_Click);
            (this.btnSet_SysTotalChgCapacity = Btn(r, "btnSet_SysTotalChgCapacity", "设置")).Click += new System.EventHandler(this.btnSet_SysTotalChgCapacity_Click);
            r = Row(g, "系统总可充电量wh", this.txtb_SysTotalChgCapacity1 = Box("txtb_SysTotalChgCapacity1"));
            Btn(r, "btnRead_SysTotalChgCapacity1", "读取").Click += new System.EventHandler(this.btnRead_SysTotalChgCapacity1_Click);
            (this.btnSet_SysTotalChgCapacity1 = Btn(r, "btnSet_SysTotalChgCapacity1", "设置")).Click += new System.EventHandler(this.btnSet_SysTotalChgCapacity1_Click);
            r = Row(g, "年", this.txtb_Year = Box("txtb_Year"));
            Btn(r, "btnRead_Year", "读取").Click += new System.EventHandler(this.btnRead_Year_Click);
            Btn(r, "btnSet_Year", "设置").Click += new System.EventHandler(this.btnSet_Year_Click);
            r = Row(g, "月", this.txtb_Month = Box("txtb_Month"));
            Btn(r, "btnRead_Month", "读取").Click += new System.EventHandler(this.btnRead_Month_Click);
            Btn(r, "btnSet_Month", "设置").Click += new System.EventHandler(this.btnSet_Month_Click);
            r = Row(g, "日", this.txtb_Day = Box("txtb_Day"));
            Btn(r, "btnRead_Day", "读取").Click += new System.EventHandler(this.btnRead_Day_Click);
            Btn(r, "brnSet_Day", "设置").Click += new System.EventHandler(this.brnSet_Day_Click);
            r = Row(g, "周", this.txtb_Week = Box("txtb_Week"));
            Btn(r, "brnRead_Week", "读取").Click += new System.EventHandler(this.brnRead_Week_Click);
            (this.btnSet_Week = Btn(r, "btnSet_Week", "设置")).Click += new System.EventHandler(this.btnSet_Week_Click);
            r = Row(g, "时", this.txtb_Hour = Box("txtb_Hour"));
            Btn(r, "brnRead_Hour", "读取").Click += new System.EventHandler(this.brnRead_Hour_Click);
            Btn(r, "brnSet_Hour", "设置").Click += new System.EventHandler(this.brnSet_Hour_Click);
            r = Row(g, "分", this.txtb_Minute = Box("txtb_Minute"));
            Btn(r, "btnRead_Minute", "读取").Click += new System.EventHandler(this.btnRead_Minute_Click);
            Btn(r, "btnSet_Minute", "设置").Click += new System.EventHandler(this.btnSet_Minute_Click);
            r = Row(g, "秒", this.txtb_Second = Box("txtb_Second"));
            Btn(r, "btnRead_Second", "读取").Click += new System.EventHandler(this.btnRead_Second_Click);
            Btn(r, "btnSet_Second", "设置").Click += new System.EventHandler(this.btnSet_Second_Click);
            r = Row(g, "当前校准因子", this.txtb_CurrentCalibrationFactor = Box("txtb_CurrentCalibrationFactor"));
            Btn(r, "btnRead_CurrentCalibrationFactor", "读取").Click += new System.EventHandler(this.btnRead_CurrentCalibrationFactor_Click);
            Btn(r, "btnSet_CurrentCalibrationFactor", "设置").Click += new System.EventHandler(this.btnSet_CurrentCalibrationFactor_Click);
            r = Row(g, "当前校准偏置值", this.txtb_CurrentCalibrationOffset = Box("txtb_CurrentCalibrationOffset"));
            Btn(r, "btnRead_CurrentCalibrationOffset", "读取").Click += new System.EventHandler(this.btnRead_CurrentCalibrationOffset_Click);
            Btn(r, "btnSet_CurrentCalibrationOffset", "设置").Click += new System.EventHandler(this.btnSet_CurrentCalibrationOffset_Click);
            r = Row(g, "系统复位", this.txtb_SysReStart = Box("txtb_SysReStart"));
            Btn(r, "btnRead_SysReStart", "读取").Click += new System.EventHandler(this.btnRead_SysReStart_Click);
            (this.btnSet_SysReStart = Btn(r, "btnSet_SysReStart", "设置")).Click += new System.EventHandler(this.btnSet_SysReStart_Click);
            r = Row(g, "MOS状态", this.txtb_MOSStatu = Box("txtb_MOSStatu"));
            Btn(r, "btnRead_MOSStatu", "读取").Click += new System.EventHandler(this.btnRead_MOSStatu_Click);
            (this.btnSet_MOSStatu = Btn(r, "btnSet_MOSStatu", "设置")).Click += new System.EventHandler(this.btnSet_MOSStatu_Click);
            r = Row(g, "限流状态", this.txtb_ThrottlingStatus = Box("txtb_ThrottlingStatus"));
            Btn(r, "btnRead_ThrottlingStatus", "读取").Click += new System.EventHandler(this.btnRead_ThrottlingStatus_Click);
            (this.btnSet_ThrottlingStatus = Btn(r, "btnSet_ThrottlingStatus", "设置")).Click += new System.EventHandler(this.btnSet_ThrottlingStatus_Click);
            r = Row(g, "蜂鸣器报警开关", this.txtb_BuzzerAlarmEnableSwitch = Box("txtb_BuzzerAlarmEnableSwitch"));
            Btn(r, "btnRead_BuzzerAlarmEnableSwitch", "读取").Click += new System.EventHandler(this.btnRead_BuzzerAlarmEnableSwitch_Click);
            (this.btnSet_BuzzerAlarmEnableSwitch = Btn(r, "btnSet_BuzzerAlarmEnableSwitch", "设置")).Click += new System.EventHandler(this.btnSet_BuzzerAlarmEnableSwitch_Click);
            r = Row(g, "进入休眠功能", this.txtb_EnterSleepingFunc = Box("txtb_EnterSleepingFunc"));
            Btn(r, "btnRead_EnterSleepingFunc", "读取").Click += new System.EventHandler(this.btnRead_EnterSleepingFunc_Click);
            (this.btnSet_EnterSleepingFunc = Btn(r, "btnSet_EnterSleepingFunc", "设置")).Click += new System.EventHandler(this.btnSet_EnterSleepingFunc_Click);
            r = Row(g, "强制控制", this.txtb_ForceControl = Box("txtb_ForceControl"));
            Btn(r, "btnRead_ForceControl", "读取").Click += new System.EventHandler(this.btnRead_ForceControl_Click);
            (this.btnSet_ForceControl = Btn(r, "btnSet_ForceControl", "设置")).Click += new System.EventHandler(this.btnSet_ForceControl_Click);
            r = Row(g, "外部控制", this.txtb_ExternalControl = Box("txtb_ExternalControl"));
            Btn(r, "btnRead_ExternalControl", "读取").Click += new System.EventHandler(this.btnRead_ExternalControl_Click);
            (this.btnSet_ExternalControl = Btn(r, "btnSet_ExternalControl", "设置")).Click += new System.EventHandler(this.btnSet_ExternalControl_Click);
            r = Row(g, "并机充电状态", this.txtb_ParallelChgState = Box("txtb_ParallelChgState"));
            Btn(r, "btnRead_ParallelChgState", "读取").Click += new System.EventHandler(this.btnRead_ParallelChgState_Click);
            (this.btnSet_ParallelChgState = Btn(r, "btnSet_ParallelChgState", "设置")).Click += new System.EventHandler(this.btnSet_ParallelChgState_Click);
            r = Row(g, "通信测试", this.txtb_CommunicationTesting = Box("txtb_CommunicationTesting"));
            Btn(r, "btnRead_CommunicationTesting", "读取").Click += new System.EventHandler(this.btnRead_CommunicationTesting_Click);
            (this.btnSet_CommunicationTesting = Btn(r, "btnSet_CommunicationTesting", "设置")).Click += new System.EventHandler(this.btnSet_CommunicationTesting_Click);
            r = Row(g, "LED测试", this.txtb_LEDTesting = Box("txtb_LEDTesting"));
            Btn(r, "btnRead_LEDTesting", "读取").Click += new System.EventHandler(this.btnRead_LEDTesting_Click);
            (this.btnSet_LEDTesting = Btn(r, "btnSet_LEDTesting", "设置")).Click += new System.EventHandler(this.btnSet_LEDTesting_Click);
            r = Row(g, "清除记录", this.txtb_ClearLog = Box("txtb_ClearLog"));
            Btn(r, "btnRead_ClearLog", "读取").Click += new System.EventHandler(this.btnRead_ClearLog_Click);
            Btn(r, "btnSet_ClearLog", "设置").Click += new System.EventHandler(this.btnSet_ClearLog_Click);
            r = Row(g, "强制均衡", this.txtb_ForceEquil = Box("txtb_ForceEquil"));
            Btn(r, "btnRead_ForceEquil", "读取").Click += new System.EventHandler(this.btnRead_ForceEquil_Click);
            (this.btnSet_ForceEquil = Btn(r, "btnSet_ForceEquil", "设置")).Click += new System.EventHandler(this.btnSet_ForceEquil_Click);
            r = Row(g, "并机主从状态", this.txtb_ParallelAddre = Box("txtb_ParallelAddre"));
            Btn(r, "btnRead_ParallelAddre", "读取").Click += new System.EventHandler(this.btnRead_ParallelAddre_Click);
            (this.btnSet_ParallelAddre = Btn(r, "btnSet_ParallelAddre", "设置")).Click += new System.EventHandler(this.btnSet_ParallelAddre_Click);
            r = Row(g, "LED类型", this.txtb_LEDType = Box("txtb_LEDType"));
            Btn(r, "btnRead_LEDType", "读取").Click += new System.EventHandler(this.btnRead_LEDType_Click);
            (this.btnSet_LEDType = Btn(r, "btnSet_LEDType", "设置")).Click += new System.EventHandler(this.btnSet_LEDType_Click);
            r = Row(g, "FSTDPV", this.txtb_FSTDPV = Box("txtb_FSTDPV"));
            Btn(r, "btnRead_FSTDPV", "读取").Click += new System.EventHandler(this.btnRead_FSTDPV_Click);
            (this.btnSet_FSTDPV = Btn(r, "btnSet_FSTDPV", "设置")).Click += new System.EventHandler(this.brnSet_FSTDPV_Click);
            r = Row(g, "强制", this.txtb_ForceMOS = Box("txtb_ForceMOS"));
            Btn(r, "btnRead_ForceMOS", "读取").Click += new System.EventHandler(this.btnRead_ForceMOS_Click);
            (this.btnSet_ForceMOS = Btn(r, "btnSet_ForceMOS", "设置")).Click += new System.EventHandler(this.btnSet_ForceMOS_Click);
            r = Row(g, "强制干触点1", this.txtb_ForcedDryContact1 = Box("txtb_ForcedDryContact1"));
            Btn(r, "btnRead_ForcedDryContact1", "读取").Click += new System.EventHandler(this.btnRead_ForcedDryContact1_Click);
            (this.btnSet_ForcedDryContact1 = Btn(r, "btnSet_ForcedDryContact1", "设置")).Click += new System.EventHandler(this.btnSet_ForcedDryContact1_Click);
            r = Row(g, "强制干触点2", this.txtb_ForcedDryContact2 = Box("txtb_ForcedDryContact2"));
            Btn(r, "btnRead_ForcedDryContact2", "读取").Click += new System.EventHandler(this.btnRead_ForcedDryContact2_Click);
            (this.btnSet_ForcedDryContact2 = Btn(r, "btnSet_ForcedDryContact2", "设置")).Click += new System.EventHandler(this.btnSet_ForcedDryContact2_Click);
            r = Row(g, "通信协议版本", this.txtb_CommuniProtocolVer = Box("txtb_CommuniProtocolVer"));
            Btn(r, "btnRead_CommuniProtocolVer", "读取").Click += new System.EventHandler(this.btnRead_CommuniProtocolVer_Click);
            (this.brnSet_CommuniProtocolVer = Btn(r, "brnSet_CommuniProtocolVer", "设置")).Click += new System.EventHandler(this.brnSet_CommuniProtocolVer_Click);
            r = Row(g, "告警功能开关", this.txtb_AlarmFunctionSwitch = Box("txtb_AlarmFunctionSwitch"));
            Btn(r, "btnRead_AlarmFunctionSwitch", "读取").Click += new System.EventHandler(this.btnRead_AlarmFunctionSwitch_Click);
            (this.btnSet_AlarmFunctionSwitch = Btn(r, "btnSet_AlarmFunctionSwitch", "设置")).Click += new System.EventHandler(this.btnSet_AlarmFunctionSwitch_Click);
            r = Row(g, "保护功能开关", this.txtb_ProtecFunctionSwitch = Box("txtb_ProtecFunctionSwitch"));
            Btn(r, "btnRead_ProtecFunctionSwitch", "读取").Click += new System.EventHandler(this.btnRead_ProtecFunctionSwitch_Click);
            (this.btnSet_ProtecFunctionSwitch = Btn(r, "btnSet_ProtecFunctionSwitch", "设置")).Click += new System.EventHandler(this.btnSet_ProtecFunctionSwitch_Click);
            r = Row(g, "重置Eeprom", this.txtb_ReEeprom = Box("txtb_ReEeprom"));
            Btn(r, "btnRead_ReEeprom", "读取").Click += new System.EventHandler(this.btnRead_ReEeprom_Click);
            (this.btnSet_ReEeprom = Btn(r, "btnSet_ReEeprom", "设置")).Click += new System.EventHandler(this.btnSet_ReEeprom_Click);
            r = Row(g, "系统运行模式", this.txtb_SysRunningMode = Box("txtb_SysRunningMode"));
            Btn(r, "btnRead_SysRunningMode", "读取").Click += new System.EventHandler(this.btnRead_SysRunningMode_Click);
            (this.btnSet_SysRunningMode = Btn(r, "btnSet_SysRunningMode", "设置")).Click += new System.EventHandler(this.btnSet_SysRunningMode_Click);
            r = Row(g, "电芯数", this.txtb_CellVoltNum = Box("txtb_CellVoltNum"));
            Btn(r, "btnRead_CellVoltNum", "读取").Click += new System.EventHandler(this.btnRead_CellVoltNum_Click);
            (this.btnSet_CellVoltNum = Btn(r, "btnSet_CellVoltNum", "设置")).Click += new System.EventHandler(this.btnSet_CellVoltNum_Click);
            r = Row(g, "温度数量", this.txtb_TempNum = Box("txtb_TempNum"));
            Btn(r, "btnRead_TempNum", "读取").Click += new System.EventHandler(this.btnRead_TempNum_Click);
            (this.btnSet_TempNum = Btn(r, "btnSet_TempNum", "设置")).Click += new System.EventHandler(this.btnSet_TempNum_Click);
            r = Row(g, "充电限流档位", this.txtb_ChgCLMode = Box("txtb_ChgCLMode"));
            Btn(r, "btnRead_ChgCLMode", "读取").Click += new System.EventHandler(this.btnRead_ChgCLMode_Click);
            (this.btnSet_ChgCLMode = Btn(r, "btnSet_ChgCLMode", "设置")).Click += new System.EventHandler(this.btnSet_ChgCLMode_Click);
            r = Row(g, "YJXLZYMX", this.txtb_YJXLZYMX = Box("txtb_YJXLZYMX"));
            Btn(r, "btnRead_YJXLZYMX", "读取").Click += new System.EventHandler(this.btnRead_YJXLZYMX_Click);
            Btn(r, "btnSet_YJXLZYMX", "设置").Click += new System.EventHandler(this.btnSet_YJXLZYMX_Click);
            r = Row(g, "EJXLZYMX", this.txtb_EJXLZYMX = Box("txtb_EJXLZYMX"));
            Btn(r, "btnRead_EJXLZYMX", "读取").Click += new System.EventHandler(this.btnRead_EJXLZYMX_Click);
            Btn(r, "btnSet_EJXLZYMX", "设置").Click += new System.EventHandler(this.btnSet_EJXLZYMX_Click);
            r = Row(g, "存储时间", this.txtb_StorageTime = Box("txtb_StorageTime"));
            Btn(r, "btnRead_StorageTime", "读取").Click += new System.EventHandler(this.btnRead_StorageTime_Click);
            Btn(r, "btnSet_StorageTime", "设置").Click += new System.EventHandler(this.btnSet_StorageTime_Click);
            r = Row(g, "满充电压", this.txtb_FullChgVolt = Box("txtb_FullChgVolt"));
            Btn(r, "btnRead_FullChgVolt", "读取").Click += new System.EventHandler(this.btnRead_FullChgVolt_Click);
            (this.btnSet_FullChgVolt = Btn(r, "btnSet_FullChgVolt", "设置")).Click += new System.EventHandler(this.btnSet_FullChgVolt_Click);
            r = Row(g, "满充电流", this.txtb_FullChgCurr = Box("txtb_FullChgCurr"));
            Btn(r, "btnRead_FullChgCurr", "读取").Click += new System.EventHandler(this.btnRead_FullChgCurr_Click);
            (this.btnSet_FullChgCurr = Btn(r, "btnSet_FullChgCurr", "设置")).Click += new System.EventHandler(this.btnSet_FullChgCurr_Click);
            r = Row(g, "充电过流尝试次数", this.txtb_ChgOCRetryCount = Box("txtb_ChgOCRetryCount"));
            Btn(r, "btnRead_ChgOCRetryCount", "读取").Click += new System.EventHandler(this.btnRead_ChgOCRetryCount_Click);
            Btn(r, "btnSet_ChgOCRetryCount", "设置").Click += new System.EventHandler(this.btnSet_ChgOCRetryCount_Click);
            r = Row(g, "RTDSHCO", this.txtb_RTDSHCO = Box("txtb_RTDSHCO"));
            Btn(r, "btnRead_RTDSHCO", "读取").Click += new System.EventHandler(this.btnRead_RTDSHCO_Click);
            Btn(r, "btnSet_RTDSHCO", "设置").Click += new System.EventHandler(this.btnSet_RTDSHCO_Click);
            r = Row(g, "放电过流尝试次数", this.txtb_DsgOCRetryCount = Box("txtb_DsgOCRetryCount"));
            Btn(r, "btnRead_DsgOCRetryCount", "读取").Click += new System.EventHandler(this.btnRead_DsgOCRetryCount_Click);
            Btn(r, "btnSet_DsgOCRetryCount", "设置").Click += new System.EventHandler(this.btnSet_DsgOCRetryCount_Click);
            r = Row(g, "RTFSTDD", this.txtb_RTFSTDD = Box("txtb_RTFSTDD"));
            Btn(r, "btnRead_RTFSTDD", "读取").Click += new System.EventHandler(this.btnRead_RTFSTDD_Click);
            Btn(r, "btnSet_RTFSTDD", "设置").Click += new System.EventHandler(this.btnSet_RTFSTDD_Click);
            r = Row(g, "充电过流恢复时间", this.txtb_ChgTimingRecoveryTime = Box("txtb_ChgTimingRecoveryTime"));
            Btn(r, "btnRead_ChgTimingRecoveryTime", "读取").Click += new System.EventHandler(this.btnRead_ChgTimingRecoveryTime_Click);
            Btn(r, "btnSet_ChgTimingRecoveryTime", "设置").Click += new System.EventHandler(this.btnSet_ChgTimingRecoveryTime_Click);
            r = Row(g, "放电过流恢复时间", this.txtb_DsgTimingRecoveryTime = Box("txtb_DsgTimingRecoveryTime"));
            Btn(r, "btnRead_DsgTimingRecoveryTime", "读取").Click += new System.EventHandler(this.btnRead_DsgTimingRecoveryTime_Click);
            Btn(r, "btnSet_DsgTimingRecoveryTime", "设置").Click += new System.EventHandler(this.btnSet_DsgTimingRecoveryTime_Click);
            r = Row(g, "充电过压停充电压", this.txtb_ChgCOVoltage = Box("txtb_ChgCOVoltage"));
            Btn(r, "btnRead_ChgCOVoltage", "读取").Click += new System.EventHandler(this.btnRead_ChgCOVoltage_Click);
            Btn(r, "btnSet_ChgCOVoltage", "设置").Click += new System.EventHandler(this.btnSet_ChgCOVoltage_Click);
            r = Row(g, "小电流休眠电流定值", this.txtb_SmallCurrentValue = Box("txtb_SmallCurrentValue"));
            Btn(r, "btnRead_SmallCurrentValue", "读取").Click += new System.EventHandler(this.btnRead_SmallCurrentValue_Click);
            Btn(r, "btnSet_SmallCurrentValue", "设置").Click += new System.EventHandler(this.btnSet_SmallCurrentValue_Click);
            r = Row(g, "小电流休眠进入个数", this.txtb_SmallCurrentEnterNum = Box("txtb_SmallCurrentEnterNum"));
            Btn(r, "btnRead_SmallCurrentEnterNum", "读取").Click += new System.EventHandler(this.btnRead_SmallCurrentEnterNum_Click);
            Btn(r, "btnSet_SmallCurrentEnterNum", "设置").Click += new System.EventHandler(this.btnSet_SmallCurrentEnterNum_Click);
            r = Row(g, "进入持续小电流休眠的时间", this.txtb_DurSmallCurrent = Box("txtb_DurSmallCurrent"));
            Btn(r, "btnRead_DurSmallCurrent", "读取").Click += new System.EventHandler(this.btnRead_DurSmallCurrent_Click);
            Btn(r, "btnSet_DurSmallCurrent", "设置").Click += new System.EventHandler(this.btnSet_DurSmallCurrent_Click);
            r = Row(g, "PCS型号及充放电能力", this.txtb_PCSType = Box("txtb_PCSType"));
            Btn(r, "btnRead_PCSType", "读取").Click += new System.EventHandler(this.btnRead_PCSType_Click);
            Btn(r, "btnSet_PCSType", "设置").Click += new System.EventHandler(this.btnSet_PCSType_Click);
            r = Row(g, "满充降流电压", this.txtb_ChgDownCurrentVolt = Box("txtb_ChgDownCurrentVolt"));
            Btn(r, "btnRead_ChgDownCurrentVolt", "读取").Click += new System.EventHandler(this.btnRead_ChgDownCurrentVolt_Click);
            Btn(r, "btnSet_ChgDownCurrentVolt", "设置").Click += new System.EventHandler(this.btnSet_ChgDownCurrentVolt_Click);
            r = Row(g, "短路放电故障延时启动", this.txtb_ShortCircuitProtectionDelay = Box("txtb_ShortCircuitProtectionDelay"));
            Btn(r, "btnRead_ShortCircuitProtectionDelay", "读取").Click += new System.EventHandler(this.btnRead_ShortCircuitProtectionDelay_Click);
            (this.btnSet_ShortCircuitProtectionDelay = Btn(r, "btnSet_ShortCircuitProtectionDelay", "设置")).Click += new System.EventHandler(this.btnSet_ShortCircuitProtectionDelay_Click);
            r = Row(g, "电池包RC保护延时", this.txtb_RCProtectionDelay = Box("txtb_RCProtectionDelay"));
            Btn(r, "btnRead_RCProtectionDelay", "读取").Click += new System.EventHandler(this.btnRead_RCProtectionDelay_Click);
            (this.btnSet_RCProtectionDelay = Btn(r, "btnSet_RCProtectionDelay", "设置")).Click += new System.EventHandler(this.btnSet_RCProtectionDelay_Click);
            r = Row(g, "电流死区", this.txtb_CurrentZeroRange = Box("txtb_CurrentZeroRange"));
            Btn(r, "btnRead_CurrentZeroRange", "读取").Click += new System.EventHandler(this.btnRead_CurrentZeroRange_Click);
            (this.btnSet_CurrentZeroRange = Btn(r, "btnSet_CurrentZeroRange", "设置")).Click += new System.EventHandler(this.btnSet_CurrentZeroRange_Click);
            r = Row(g, "清除校准参数", this.txtb_ClearCalibrationPara = Box("txtb_ClearCalibrationPara"));
            Btn(r, "btnRead_ClearCalibrationPara", "读取").Click += new System.EventHandler(this.btnRead_ClearCalibrationPara_Click);
            (this.btnSet_ClearCalibrationPara = Btn(r, "btnSet_ClearCalibrationPara", "设置")).Click += new System.EventHandler(this.btnSet_ClearCalibrationPara_Click);
            r = Row(g, "工厂模式", this.txtb_FactoryMode = Box("txtb_FactoryMode"));
            Btn(r, "btnRead_FactoryMode", "读取").Click += new System.EventHandler(this.btnRead_FactoryMode_Click);
            Btn(r, "btnSet_FactoryMode", "设置").Click += new System.EventHandler(this.btnSet_FactoryMode_Click);
            r = Row(g, "超出设定静置负载mA", this.txtb_StaticSleepVolt = Box("txtb_StaticSleepVolt"));
            Btn(r, "btnRead_StaticSleepVolt", "读取").Click += new System.EventHandler(this.btnRead_StaticSleepVolt_Click);
            (this.btnSet_StaticSleepVolt = Btn(r, "btnSet_StaticSleepVolt", "设置")).Click += new System.EventHandler(this.btnSet_StaticSleepVolt_Click);
            r = Row(g, "静置延时关机时间", this.txtb_RestingSleepDelayTime = Box("txtb_RestingSleepDelayTime"));
            Btn(r, "btnRead_RestingSleepDelayTime", "读取").Click += new System.EventHandler(this.btnRead_RestingSleepDelayTime_Click);
            Btn(r, "btnSet_RestingSleepDelayTime", "设置").Click += new System.EventHandler(this.btnSet_RestingSleepDelayTime_Click);
            r = Row(g, "正常脱离等待时间", this.txtb_NormalSleepTime = Box("txtb_NormalSleepTime"));
            Btn(r, "btnRead_NormalSleepTime", "读取").Click += new System.EventHandler(this.btnRead_NormalSleepTime_Click);
            Btn(r, "btnSet_NormalSleepTime", "设置").Click += new System.EventHandler(this.btnSet_NormalSleepTime_Click);
            r = Row(g, "欠压脱离等待时间", this.txtb_UndervoltSleepTime = Box("txtb_UndervoltSleepTime"));
            Btn(r, "btnRead_UndervoltSleepTime", "读取").Click += new System.EventHandler(this.btnRead_UndervoltSleepTime_Click);
            Btn(r, "btnSet_UndervoltSleepTime", "设置").Click += new System.EventHandler(this.btnSet_UndervoltSleepTime_Click);
            r = Row(g, "下发强制睡眠标志位设定", this.txtb_ManualSleepTime = Box("txtb_ManualSleepTime"));
            Btn(r, "btnRead_ManualSleepTime", "读取").Click += new System.EventHandler(this.btnRead_ManualSleepTime_Click);
            Btn(r, "btnSet_ManualSleepTime", "设置").Click += new System.EventHandler(this.btnSet_ManualSleepTime_Click);
            r = Row(g, "SleepingMode", this.txtb_SleepingMode = Box("txtb_SleepingMode"));
            Btn(r, "btnRead_SleepingMode", "读取").Click += new System.EventHandler(this.btnRead_SleepingMode_Click);
            (this.btnSet_SleepingMode = Btn(r, "btnSet_SleepingMode", "设置")).Click += new System.EventHandler(this.btnSet_SleepingMode_Click);
            r = Row(g, "AwakMode", this.txtb_AwakMode = Box("txtb_AwakMode"));
            Btn(r, "btnRead_AwakMode", "读取").Click += new System.EventHandler(this.btnRead_AwakMode_Click);
            (this.btnSet_AwakMode = Btn(r, "btnSet_AwakMode", "设置")).Click += new System.EventHandler(this.btnSet_AwakMode_Click);
            r = Row(g, "DynaEqualOpenVolt", this.txtb_DynaEqualOpenVolt = Box("txtb_DynaEqualOpenVolt"));
            Btn(r, "btnRead_DynaEqualOpenVolt", "读取").Click += new System.EventHandler(this.btnRead_DynaEqualOpenVolt_Click);
            (this.btnSet_DynaEqualOpenVolt = Btn(r, "btnSet_DynaEqualOpenVolt", "设置")).Click += new System.EventHandler(this.btnSet_DynaEqualOpenVolt_Click);
            r = Row(g, "DynaEqualOpenDiffVolt", this.txtb_DynaEqualOpenDiffVolt = Box("txtb_DynaEqualOpenDiffVolt"));
            Btn(r, "btnRead_DynaEqualOpenDiffVolt", "读取").Click += new System.EventHandler(this.btnRead_DynaEqualOpenDiffVolt_Click);
            (this.btnSet_DynaEqualOpenDiffVolt = Btn(r, "btnSet_DynaEqualOpenDiffVolt", "设置")).Click += new System.EventHandler(this.btnSet_DynaEqualOpenDiffVolt_Click);

            // 校准参数
            g = Group(body, "校准参数");
            (this.btnRead_AllVoltOffet = Btn(g, "btnRead_AllVoltOffet", "一键读取电压校准")).Click += new System.EventHandler(this.btnRead_AllVoltOffet_Click);
            (this.btnSet_AllVoltOffet = Btn(g, "btnSet_AllVoltOffet", "一键设置电压校准")).Click += new System.EventHandler(this.btnSet_AllVoltOffet_Click);
            (this.btnRead_AllTempAndLineOffset = Btn(g, "btnRead_AllTempAndLineOffset", "一键读取温度/线校准")).Click += new System.EventHandler(this.btnRead_AllTempAndLineOffset_Click);
            (this.btnSet_AllTempAndLineOffset = Btn(g, "btnSet_AllTempAndLineOffset", "一键设置温度/线校准")).Click += new System.EventHandler(this.btnSet_AllTempAndLineOffset_Click);
            g.SetFlowBreak(g.Controls[g.Controls.Count - 1], true);
            r = Row(g, "cell1的OffsetFa", this.txtb_Cell1OffsetFactor = Box("txtb_Cell1OffsetFactor"));
            Btn(r, "btnRead_Cell1OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell1OffsetFactor_Click);
            Btn(r, "btnSet_Cell1OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell1OffsetFactor_Click);
            r = Row(g, "cell1的offset值", this.txtb_Cell1VoltOffset = Box("txtb_Cell1VoltOffset"));
            Btn(r, "btnRead_Cell1VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell1VoltOffset_Click);
            Btn(r, "btnSet_Cell1VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell1VoltOffset_Click);
            r = Row(g, "cell2的OffsetFa", this.txtb_Cell2OffsetFactor = Box("txtb_Cell2OffsetFactor"));
            Btn(r, "btnRead_Cell2OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell2OffsetFactor_Click);
            Btn(r, "btnSet_Cell2OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell2OffsetFactor_Click);
            r = Row(g, "cell2的Offset值", this.txtb_Cell2VoltOffset = Box("txtb_Cell2VoltOffset"));
            Btn(r, "btnRead_Cell2VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell2VoltOffset_Click);
            Btn(r, "btnSet_Cell2VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell2VoltOffset_Click);
            r = Row(g, "cell3的OffsetFa", this.txtb_Cell3OffsetFactor = Box("txtb_Cell3OffsetFactor"));
            Btn(r, "btnRead_Cell3OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell3OffsetFactor_Click);
            Btn(r, "btnSet_Cell3OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell3OffsetFactor_Click);
            r = Row(g, "cell3的Offset值", this.txtb_Cell3VoltOffset = Box("txtb_Cell3VoltOffset"));
            Btn(r, "btnRead_Cell3VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell3VoltOffset_Click);
            Btn(r, "btnSet_Cell3VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell3VoltOffset_Click);
            r = Row(g, "cell4的OffsetFa", this.txtb_Cell4OffsetFactor = Box("txtb_Cell4OffsetFactor"));
            Btn(r, "btnRead_Cell4OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell4OffsetFactor_Click);
            Btn(r, "btnSet_Cell4OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell4OffsetFactor_Click);
            r = Row(g, "cell4的Offset值", this.txtb_Cell4VoltOffset = Box("txtb_Cell4VoltOffset"));
            Btn(r, "btnRead_Cell4VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell4VoltOffset_Click);
            Btn(r, "btnSet_Cell4VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell4VoltOffset_Click);
            r = Row(g, "cell5的OffsetFa", this.txtb_Cell5OffsetFactor = Box("txtb_Cell5OffsetFactor"));
            Btn(r, "btnRead_Cell5OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell5OffsetFactor_Click);
            Btn(r, "btnSet_Cell5OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell5OffsetFactor_Click);
            r = Row(g, "cell5的Offset值", this.txtb_Cell5VoltOffset = Box("txtb_Cell5VoltOffset"));
            Btn(r, "btnRead_Cell5VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell5VoltOffset_Click);
            Btn(r, "btnSet_Cell5VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell5VoltOffset_Click);
            r = Row(g, "cell6的OffsetFa", this.txtb_Cell6OffsetFactor = Box("txtb_Cell6OffsetFactor"));
            Btn(r, "btnRead_Cell6OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell6OffsetFactor_Click);
            Btn(r, "btnSet_Cell6OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell6OffsetFactor_Click);
            r = Row(g, "cell6的Offset值", this.txtb_Cell6VoltOffset = Box("txtb_Cell6VoltOffset"));
            Btn(r, "btnRead_Cell6VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell6VoltOffset_Click);
            Btn(r, "btnSet_Cell6VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell6VoltOffset_Click);
            r = Row(g, "cell7的OffsetFa", this.txtb_Cell7OffsetFactor = Box("txtb_Cell7OffsetFactor"));
            Btn(r, "btnRead_Cell7OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell7OffsetFactor_Click);
            Btn(r, "btnSet_Cell7OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell7OffsetFactor_Click);
            r = Row(g, "cell7的Offset值", this.txtb_Cell7VoltOffset = Box("txtb_Cell7VoltOffset"));
            Btn(r, "btnRead_Cell7VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell7VoltOffset_Click);
            Btn(r, "btnSet_Cell7VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell7VoltOffset_Click);
            r = Row(g, "cell8的OffsetFa", this.txtb_Cell8OffsetFactor = Box("txtb_Cell8OffsetFactor"));
            Btn(r, "btnRead_Cell8OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell8OffsetFactor_Click);
            Btn(r, "btnSet_Cell8OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell8OffsetFactor_Click);
            r = Row(g, "cell8的Offset值", this.txtb_Cell8VoltOffset = Box("txtb_Cell8VoltOffset"));
            Btn(r, "btnRead_Cell8VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell8VoltOffset_Click);
            Btn(r, "btnSet_Cell8VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell8VoltOffset_Click);
            r = Row(g, "cell9的OffsetFa", this.txtb_Cell9OffsetFactor = Box("txtb_Cell9OffsetFactor"));
            Btn(r, "btnRead_Cell9OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell9OffsetFactor_Click);
            Btn(r, "btnSet_Cell9OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell9OffsetFactor_Click);
            r = Row(g, "cell9的Offset值", this.txtb_Cell9VoltOffset = Box("txtb_Cell9VoltOffset"));
            Btn(r, "btnRead_Cell9VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell9VoltOffset_Click);
            Btn(r, "btnSet_Cell9VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell9VoltOffset_Click);
            r = Row(g, "cell10的OffsetF", this.txtb_Cell10OffsetFactor = Box("txtb_Cell10OffsetFactor"));
            Btn(r, "btnRead_Cell10OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell10OffsetFactor_Click);
            Btn(r, "btnSet_Cell10OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell10OffsetFactor_Click);
            r = Row(g, "cell10的Offset值", this.txtb_Cell10VoltOffset = Box("txtb_Cell10VoltOffset"));
            Btn(r, "btnRead_Cell10VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell10VoltOffset_Click);
            Btn(r, "btnSet_Cell10VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell10VoltOffset_Click);
            r = Row(g, "cell11的OffsetF", this.txtb_Cell11OffsetFactor = Box("txtb_Cell11OffsetFactor"));
            Btn(r, "btnRead_Cell11OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell11OffsetFactor_Click);
            Btn(r, "btnSet_Cell11OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell11OffsetFactor_Click);
            r = Row(g, "cell11的Offset值", this.txtb_Cell11VoltOffset = Box("txtb_Cell11VoltOffset"));
            Btn(r, "btnRead_Cell11VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell11VoltOffset_Click);
            Btn(r, "btnSet_Cell11VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell11VoltOffset_Click);
            r = Row(g, "cell12的OffsetF", this.txtb_Cell12OffsetFactor = Box("txtb_Cell12OffsetFactor"));
            Btn(r, "btnRead_Cell12OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell12OffsetFactor_Click);
            Btn(r, "btnSet_Cell12OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell12OffsetFactor_Click);
            r = Row(g, "cell12的Offset值", this.txtb_Cell12VoltOffset = Box("txtb_Cell12VoltOffset"));
            Btn(r, "btnRead_Cell12VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell12VoltOffset_Click);
            Btn(r, "btnSet_Cell12VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell12VoltOffset_Click);
            r = Row(g, "cell13的OffsetF", this.txtb_Cell13OffsetFactor = Box("txtb_Cell13OffsetFactor"));
            Btn(r, "btnRead_Cell13OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell13OffsetFactor_Click);
            Btn(r, "btnSet_Cell13OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell13OffsetFactor_Click);
            r = Row(g, "cell13的Offset值", this.txtb_Cell13VoltOffset = Box("txtb_Cell13VoltOffset"));
            Btn(r, "btnRead_Cell13VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell13VoltOffset_Click);
            Btn(r, "btnSet_Cell13VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell13VoltOffset_Click);
            r = Row(g, "cell14的OffsetF", this.txtb_Cell14OffsetFactor = Box("txtb_Cell14OffsetFactor"));
            Btn(r, "btnRead_Cell14OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell14OffsetFactor_Click);
            Btn(r, "btnSet_Cell14OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell14OffsetFactor_Click);
            r = Row(g, "cell14的Offset值", this.txtb_Cell14VoltOffset = Box("txtb_Cell14VoltOffset"));
            Btn(r, "btnRead_Cell14VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell14VoltOffset_Click);
            Btn(r, "btnSet_Cell14VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell14VoltOffset_Click);
            r = Row(g, "cell15的OffsetF", this.txtb_Cell15OffsetFactor = Box("txtb_Cell15OffsetFactor"));
            Btn(r, "btnRead_Cell15OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell15OffsetFactor_Click);
            Btn(r, "btnSet_Cell15OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell15OffsetFactor_Click);
            r = Row(g, "cell15的Offset值", this.txtb_Cell15VoltOffset = Box("txtb_Cell15VoltOffset"));
            Btn(r, "btnRead_Cell15VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell15VoltOffset_Click);
            Btn(r, "btnSet_Cell15VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell15VoltOffset_Click);
            r = Row(g, "cell16的OffsetF", this.txtb_Cell16OffsetFactor = Box("txtb_Cell16OffsetFactor"));
            Btn(r, "btnRead_Cell16OffsetFactor", "读取").Click += new System.EventHandler(this.btnRead_Cell16OffsetFactor_Click);
            Btn(r, "btnSet_Cell16OffsetFactor", "设置").Click += new System.EventHandler(this.btnSet_Cell16OffsetFactor_Click);
            r = Row(g, "cell16的Offset值", this.txtb_Cell16VoltOffset = Box("txtb_Cell16VoltOffset"));
            Btn(r, "btnRead_Cell16VoltOffset", "读取").Click += new System.EventHandler(this.btnRead_Cell16VoltOffset_Click);
            Btn(r, "btnSet_Cell16VoltOffset", "设置").Click += new System.EventHandler(this.btnSet_Cell16VoltOffset_Click);
            r = Row(g, "Temp1的Offset值", this.txtb_Temp1Offset = Box("txtb_Temp1Offset"));
            Btn(r, "btnRead_Temp1Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp1Offset_Click);
            Btn(r, "btnSet_Temp1Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp1Offset_Click);
            r = Row(g, "Temp2的Offset值", this.txtb_Temp2Offset = Box("txtb_Temp2Offset"));
            Btn(r, "btnRead_Temp2Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp2Offset_Click);
            Btn(r, "btnSet_Temp2Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp2Offset_Click);
            r = Row(g, "Temp3的Offset值", this.txtb_Temp3Offset = Box("txtb_Temp3Offset"));
            Btn(r, "btnRead_Temp3Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp3Offset_Click);
            Btn(r, "btnSet_Temp3Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp3Offset_Click);
            r = Row(g, "Temp4的Offset值", this.txtb_Temp4Offset = Box("txtb_Temp4Offset"));
            Btn(r, "btnRead_Temp4Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp4Offset_Click);
            Btn(r, "btnSet_Temp4Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp4Offset_Click);
            r = Row(g, "Temp5的Offset值", this.txtb_Temp5Offset = Box("txtb_Temp5Offset"));
            Btn(r, "btnRead_Temp5Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp5Offset_Click);
            Btn(r, "btnSet_Temp5Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp5Offset_Click);
            r = Row(g, "Temp6的Offset值", this.txtb_Temp6Offset = Box("txtb_Temp6Offset"));
            Btn(r, "btnRead_Temp6Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp6Offset_Click);
            Btn(r, "btnSet_Temp6Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp6Offset_Click);
            r = Row(g, "Temp7的Offset值", this.txtb_Temp7Offset = Box("txtb_Temp7Offset"));
            Btn(r, "btnRead_Temp7Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp7Offset_Click);
            Btn(r, "btnSet_Temp7Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp7Offset_Click);
            r = Row(g, "Temp8的Offset值", this.txtb_Temp8Offset = Box("txtb_Temp8Offset"));
            Btn(r, "btnRead_Temp8Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp8Offset_Click);
            Btn(r, "btnSet_Temp8Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp8Offset_Click);
            r = Row(g, "Temp9的Offset值", this.txtb_Temp9Offset = Box("txtb_Temp9Offset"));
            Btn(r, "btnRead_Temp9Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp9Offset_Click);
            Btn(r, "btnSet_Temp9Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp9Offset_Click);
            r = Row(g, "Temp10的Offset值", this.txtb_Temp10Offset = Box("txtb_Temp10Offset"));
            Btn(r, "btnRead_Temp10Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp10Offset_Click);
            Btn(r, "btnSet_Temp10Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp10Offset_Click);
            r = Row(g, "Temp11的Offset值", this.txtb_Temp11Offset = Box("txtb_Temp11Offset"));
            Btn(r, "btnRead_Temp11Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp11Offset_Click);
            Btn(r, "btnSet_Temp11Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp11Offset_Click);
            r = Row(g, "Temp12的Offset值", this.txtb_Temp12Offset = Box("txtb_Temp12Offset"));
            Btn(r, "btnRead_Temp12Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp12Offset_Click);
            Btn(r, "btnSet_Temp12Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp12Offset_Click);
            r = Row(g, "Temp13的Offset值", this.txtb_Temp13Offset = Box("txtb_Temp13Offset"));
            Btn(r, "btnRead_Temp13Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp13Offset_Click);
            Btn(r, "btnSet_Temp13Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp13Offset_Click);
            r = Row(g, "Temp14的Offset值", this.txtb_Temp14Offset = Box("txtb_Temp14Offset"));
            Btn(r, "btnRead_Temp14Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp14Offset_Click);
            Btn(r, "btnSet_Temp14Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp14Offset_Click);
            r = Row(g, "Temp15的Offset值", this.txtb_Temp15Offset = Box("txtb_Temp15Offset"));
            Btn(r, "btnRead_Temp15Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp15Offset_Click);
            Btn(r, "btnSet_Temp15Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp15Offset_Click);
            r = Row(g, "Temp16的Offset值", this.txtb_Temp16Offset = Box("txtb_Temp16Offset"));
            Btn(r, "btnRead_Temp16Offset", "读取").Click += new System.EventHandler(this.btnRead_Temp16Offset_Click);
            Btn(r, "btnSet_Temp16Offset", "设置").Click += new System.EventHandler(this.btnSet_Temp16Offset_Click);
            r = Row(g, "Line1的Offset值", this.txtb_Line1Offset = Box("txtb_Line1Offset"));
            Btn(r, "btnRead_Line1Offset", "读取").Click += new System.EventHandler(this.btnRead_Line1Offset_Click);
            Btn(r, "btnSet_Line1Offset", "设置").Click += new System.EventHandler(this.btnSet_Line1Offset_Click);
            r = Row(g, "Line2的Offset值", this.txtb_Line2Offset = Box("txtb_Line2Offset"));
            Btn(r, "btnRead_Line2Offset", "读取").Click += new System.EventHandler(this.btnRead_Line2Offset_Click);
            Btn(r, "btnSet_Line2Offset", "设置").Click += new System.EventHandler(this.btnSet_Line2Offset_Click);
            r = Row(g, "Line3的Offset值", this.txtb_Line3Offset = Box("txtb_Line3Offset"));
            Btn(r, "btnRead_Line3Offset", "读取").Click += new System.EventHandler(this.btnRead_Line3Offset_Click);
            Btn(r, "btnSet_Line3Offset", "设置").Click += new System.EventHandler(this.btnSet_Line3Offset_Click);
            r = Row(g, "Line4的Offset值", this.txtb_Line4Offset = Box("txtb_Line4Offset"));
            Btn(r, "btnRead_Line4Offset", "读取").Click += new System.EventHandler(this.btnRead_Line4Offset_Click);
            Btn(r, "btnSet_Line4Offset", "设置").Click += new System.EventHandler(this.btnSet_Line4Offset_Click);
            r = Row(g, "Line5的Offset值", this.txtb_Line5Offset = Box("txtb_Line5Offset"));
            Btn(r, "btnRead_Line5Offset", "读取").Click += new System.EventHandler(this.btnRead_Line5Offset_Click);
            Btn(r, "btnSet_Line5Offset", "设置").Click += new System.EventHandler(this.btnSet_Line5Offset_Click);
            r = Row(g, "Line6的Offset值", this.txtb_Line6Offset = Box("txtb_Line6Offset"));
            Btn(r, "btnRead_Line6Offset", "读取").Click += new System.EventHandler(this.btnRead_Line6Offset_Click);
            Btn(r, "btnSet_Line6Offset", "设置").Click += new System.EventHandler(this.btnSet_Line6Offset_Click);
            r = Row(g, "Line7的Offset值", this.txtb_Line7Offset = Box("txtb_Line7Offset"));
            Btn(r, "btnRead_Line7Offset", "读取").Click += new System.EventHandler(this.btnRead_Line7Offset_Click);
            Btn(r, "btnSet_Line7Offset", "设置").Click += new System.EventHandler(this.btnSet_Line7Offset_Click);
            r = Row(g, "Line8Offset", this.txtb_Line8Offset = Box("txtb_Line8Offset"));
            Btn(r, "btnRead_Line8Offset", "读取").Click += new System.EventHandler(this.btnRead_Line8Offset_Click);
            Btn(r, "btnSet_Line8Offset", "设置").Click += new System.EventHandler(this.btnSet_Line8Offset_Click);
            r = Row(g, "Line9Offset", this.txtb_Line9Offset = Box("txtb_Line9Offset"));
            Btn(r, "btnRead_Line9Offset", "读取").Click += new System.EventHandler(this.btnRead_Line9Offset_Click);
            Btn(r, "btnSet_Line9Offset", "设置").Click += new System.EventHandler(this.btnSet_Line9Offset_Click);
            r = Row(g, "Line10Offset", this.txtb_Line10Offset = Box("txtb_Line10Offset"));
            Btn(r, "btnRead_Line10Offset", "读取").Click += new System.EventHandler(this.btnRead_Line10Offset_Click);
            Btn(r, "btnSet_Line10Offset", "设置").Click += new System.EventHandler(this.btnSet_Line10Offset_Click);
            r = Row(g, "Line11Offset", this.txtb_Line11Offset = Box("txtb_Line11Offset"));
            Btn(r, "btnRead_Line11Offset", "读取").Click += new System.EventHandler(this.btnRead_Line11Offset_Click);
            Btn(r, "btnSet_Line11Offset", "设置").Click += new System.EventHandler(this.btnSet_Line11Offset_Click);
            r = Row(g, "Line12Offset", this.txtb_Line12Offset = Box("txtb_Line12Offset"));
            Btn(r, "btnRead_Line12Offset", "读取").Click += new System.EventHandler(this.btnRead_Line12Offset_Click);
            Btn(r, "btnSet_Line12Offset", "设置").Click += new System.EventHandler(this.btnSet_Line12Offset_Click);
            r = Row(g, "Line13Offset", this.txtb_Line13Offset = Box("txtb_Line13Offset"));
            Btn(r, "btnRead_Line13Offset", "读取").Click += new System.EventHandler(this.btnRead_Line13Offset_Click);
            Btn(r, "btnSet_Line13Offset", "设置").Click += new System.EventHandler(this.btnSet_Line13Offset_Click);
            r = Row(g, "Line14Offset", this.txtb_Line14Offset = Box("txtb_Line14Offset"));
            Btn(r, "btnRead_Line14Offset", "读取").Click += new System.EventHandler(this.btnRead_Line14Offset_Click);
            Btn(r, "btnSet_Line14Offset", "设置").Click += new System.EventHandler(this.btnSet_Line14Offset_Click);
            r = Row(g, "Line15Offset", this.txtb_Line15Offset = Box("txtb_Line15Offset"));
            Btn(r, "btnRead_Line15Offset", "读取").Click += new System.EventHandler(this.btnRead_Line15Offset_Click);
            Btn(r, "btnSet_Line15Offset", "设置").Click += new System.EventHandler(this.btnSet_Line15Offset_Click);
            r = Row(g, "Line16Offset", this.txtb_Line16Offset = Box("txtb_Line16Offset"));
            Btn(r, "btnRead_Line16Offset", "读取").Click += new System.EventHandler(this.btnRead_Line16Offset_Click);
            Btn(r, "btnSet_Line16Offset", "设置").Click += new System.EventHandler(this.btnSet_Line16Offset_Click);

            // 告警与保护参数
            g = Group(body, "告警与保护参数");
            Btn(g, "btnRead_AllAlarmAndProtectPara", "一键读取").Click += new System.EventHandler(this.btnRead_AllAlarmAndProtectPara_Click);
            (this.btnSet_AllAlarmAndProtectPara = Btn(g, "btnSet_AllAlarmAndProtectPara", "一键设置")).Click += new System.EventHandler(this.btnSet_AllAlarmAndProtectPara_Click);
            g.SetFlowBreak(g.Controls[g.Controls.Count - 1], true);
            r = Row(g, "单体过压警告", this.txtb_CellOverVoltAlarm = Box("txtb_CellOverVoltAlarm"));
            Btn(r, "btnRead_CellOverVoltAlarm", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltAlarm_Click);
            Btn(r, "btnSet_CellOverVoltAlarm", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltAlarm_Click);
            r = Row(g, "单体过压告警恢复阈值", this.txtb_CellOverVoltAlarmRe = Box("txtb_CellOverVoltAlarmRe"));
            Btn(r, "btnRead_CellOverVoltAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltAlarmRe_Click);
            Btn(r, "btnSet_CellOverVoltAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltAlarmRe_Click);
            r = Row(g, "单体过压告警延迟", this.txtb_CellOverVoltAlarmDelay = Box("txtb_CellOverVoltAlarmDelay"));
            Btn(r, "btnRead_CellOverVoltAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltAlarmDelay_Click);
            Btn(r, "btnSet_CellOverVoltAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltAlarmDelay_Click);
            r = Row(g, "单体过压告警恢复延迟", this.txtb_CellOverVoltAlarmReDelay = Box("txtb_CellOverVoltAlarmReDelay"));
            Btn(r, "btnRead_CellOverVoltAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltAlarmReDelay_Click);
            Btn(r, "btnSet_CellOverVoltAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltAlarmReDelay_Click);
            r = Row(g, "過電壓", this.txtb_TotalOverVoltAlarm = Box("txtb_TotalOverVoltAlarm"));
            Btn(r, "btnRead_TotalOverVoltAlarm", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltAlarm_Click);
            Btn(r, "btnSet_TotalOverVoltAlarm", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltAlarm_Click);
            r = Row(g, "TotalOverVoltAlarmRe", this.txtb_TotalOverVoltAlarmRe = Box("txtb_TotalOverVoltAlarmRe"));
            Btn(r, "btnRead_TotalOverVoltAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltAlarmRe_Click);
            Btn(r, "btnSet_TotalOverVoltAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltAlarmRe_Click);
            r = Row(g, "总压过高告警延迟", this.txtb_TotalOverVoltAlarmDelay = Box("txtb_TotalOverVoltAlarmDelay"));
            Btn(r, "btnRead_TotalOverVoltAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltAlarmDelay_Click);
            Btn(r, "btnSet_TotalOverVoltAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltAlarmDelay_Click);
            r = Row(g, "总压过高告警恢复延迟", this.txtb_TotalOverVoltAlarmReDelay = Box("txtb_TotalOverVoltAlarmReDelay"));
            Btn(r, "btnRead_TotalOverVoltAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltAlarmReDelay_Click);
            Btn(r, "btnSet_TotalOverVoltAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltAlarmReDelay_Click);
            r = Row(g, "充电过流1/2阶", this.txtb_ChgOCAlarm = Box("txtb_ChgOCAlarm"));
            Btn(r, "btnRead_ChgOCAlarm", "读取").Click += new System.EventHandler(this.btnRead_ChgOCAlarm_Click);
            Btn(r, "btnSet_ChgOCAlarm", "设置").Click += new System.EventHandler(this.btnSet_ChgOCAlarm_Click);
            r = Row(g, "ChgOCAlarmRe", this.txtb_ChgOCAlarmRe = Box("txtb_ChgOCAlarmRe"));
            Btn(r, "btnRead_ChgOCAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_ChgOCAlarmRe_Click);
            Btn(r, "btnSet_ChgOCAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_ChgOCAlarmRe_Click);
            r = Row(g, "充电过流1告警延迟", this.txtb_ChgOCAlarmDelay = Box("txtb_ChgOCAlarmDelay"));
            Btn(r, "btnRead_ChgOCAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgOCAlarmDelay_Click);
            Btn(r, "btnSet_ChgOCAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgOCAlarmDelay_Click);
            r = Row(g, "充电过流1告警恢复延迟", this.txtb_ChgOCAlarmReDelay = Box("txtb_ChgOCAlarmReDelay"));
            Btn(r, "btnRead_ChgOCAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgOCAlarmReDelay_Click);
            Btn(r, "btnSet_ChgOCAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgOCAlarmReDelay_Click);
            r = Row(g, "单体欠压警告", this.txtb_CellUnderVoltAlarm = Box("txtb_CellUnderVoltAlarm"));
            Btn(r, "btnRead_CellUnderVoltAlarm", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltAlarm_Click);
            Btn(r, "btnSet_CellUnderVoltAlarm", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltAlarm_Click);
            r = Row(g, "单体欠压告警恢复阈值", this.txtb_CellUnderVoltAlarmRe = Box("txtb_CellUnderVoltAlarmRe"));
            Btn(r, "btnRead_CellUnderVoltAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltAlarmRe_Click);
            Btn(r, "btnSet_CellUnderVoltAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltAlarmRe_Click);
            r = Row(g, "单体欠压告警延迟", this.txtb_CellUnderVoltAlarmDelay = Box("txtb_CellUnderVoltAlarmDelay"));
            Btn(r, "btnRead_CellUnderVoltAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltAlarmDelay_Click);
            Btn(r, "btnSet_CellUnderVoltAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltAlarmDelay_Click);
            r = Row(g, "单体欠压告警恢复延迟", this.txtb_CellUnderVoltAlarmReDelay = Box("txtb_CellUnderVoltAlarmReDelay"));
            Btn(r, "btnRead_CellUnderVoltAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltAlarmReDelay_Click);
            Btn(r, "btnSet_CellUnderVoltAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltAlarmReDelay_Click);
            r = Row(g, "累电1/2阶", this.txtb_TotalUnderVoltAlarm = Box("txtb_TotalUnderVoltAlarm"));
            Btn(r, "btnRead_TotalUnderVoltAlarm", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltAlarm_Click);
            Btn(r, "btnSet_TotalUnderVoltAlarm", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltAlarm_Click);
            r = Row(g, "TotalUnderVoltAlarmRe", this.txtb_TotalUnderVoltAlarmRe = Box("txtb_TotalUnderVoltAlarmRe"));
            Btn(r, "btnRead_TotalUnderVoltAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltAlarmRe_Click);
            Btn(r, "btnSet_TotalUnderVoltAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltAlarmRe_Click);
            r = Row(g, "总压欠压告警延迟", this.txtb_TotalUnderVoltAlarmDelay = Box("txtb_TotalUnderVoltAlarmDelay"));
            Btn(r, "btnRead_TotalUnderVoltAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltAlarmDelay_Click);
            Btn(r, "btnSet_TotalUnderVoltAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltAlarmDelay_Click);
            r = Row(g, "总压欠压告警恢复延迟", this.txtb_TotalUnderVoltAlarmReDelay = Box("txtb_TotalUnderVoltAlarmReDelay"));
            Btn(r, "btnRead_TotalUnderVoltAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltAlarmReDelay_Click);
            Btn(r, "btnSet_TotalUnderVoltAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltAlarmReDelay_Click);
            r = Row(g, "放电过流1/2阶", this.txtb_DsgOCAlarm = Box("txtb_DsgOCAlarm"));
            Btn(r, "btnRead_DsgOCAlarm", "读取").Click += new System.EventHandler(this.btnRead_DsgOCAlarm_Click);
            Btn(r, "btnSet_DsgOCAlarm", "设置").Click += new System.EventHandler(this.btnSet_DsgOCAlarm_Click);
            r = Row(g, "DsgOCAlarmRe", this.txtb_DsgOCAlarmRe = Box("txtb_DsgOCAlarmRe"));
            Btn(r, "btnRead_DsgOCAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_DsgOCAlarmRe_Click);
            Btn(r, "btnSet_DsgOCAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_DsgOCAlarmRe_Click);
            r = Row(g, "放电过流2告警延迟", this.txtb_DsgOCAlarmDelay = Box("txtb_DsgOCAlarmDelay"));
            Btn(r, "btnRead_DsgOCAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgOCAlarmDelay_Click);
            Btn(r, "btnSet_DsgOCAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgOCAlarmDelay_Click);
            r = Row(g, "放电过流2告警恢复延迟", this.txtb_DsgOCAlarmReDelay = Box("txtb_DsgOCAlarmReDelay"));
            Btn(r, "btnRead_DsgOCAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgOCAlarmReDelay_Click);
            Btn(r, "btnSet_DsgOCAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgOCAlarmReDelay_Click);
            r = Row(g, "充电高温", this.txtb_ChgHighTempAlarm = Box("txtb_ChgHighTempAlarm"));
            Btn(r, "btnRead_ChgHighTempAlarm", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempAlarm_Click);
            Btn(r, "btnSet_ChgHighTempAlarm", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempAlarm_Click);
            r = Row(g, "ChgHighTempAlarmRe", this.txtb_ChgHighTempAlarmRe = Box("txtb_ChgHighTempAlarmRe"));
            Btn(r, "btnRead_ChgHighTempAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempAlarmRe_Click);
            Btn(r, "btnSet_ChgHighTempAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempAlarmRe_Click);
            r = Row(g, "充电过热告警延迟", this.txtb_ChgHighTempAlarmDelay = Box("txtb_ChgHighTempAlarmDelay"));
            Btn(r, "btnRead_ChgHighTempAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempAlarmDelay_Click);
            Btn(r, "btnSet_ChgHighTempAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempAlarmDelay_Click);
            r = Row(g, "充电过热告警恢复延迟", this.txtb_ChgHighTempAlarmReDelay = Box("txtb_ChgHighTempAlarmReDelay"));
            Btn(r, "btnRead_ChgHighTempAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempAlarmReDelay_Click);
            Btn(r, "btnSet_ChgHighTempAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempAlarmReDelay_Click);
            r = Row(g, "充电低温", this.txtb_ChgLowTempAlarm = Box("txtb_ChgLowTempAlarm"));
            Btn(r, "btnRead_ChgLowTempAlarm", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempAlarm_Click);
            Btn(r, "btnSet_ChgLowTempAlarm", "设置").Click += new System.EventHandler(this.btnSet_ChgLowTempAlarm_Click);
            r = Row(g, "ChgLowTempAlarmRe", this.txtb_ChgLowTempAlarmRe = Box("txtb_ChgLowTempAlarmRe"));
            Btn(r, "btnRead_ChgLowTempAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempAlarmRe_Click);
            Btn(r, "brnSet_ChgLowTempAlarmRe", "设置").Click += new System.EventHandler(this.brnSet_ChgLowTempAlarmRe_Click);
            r = Row(g, "充电低温告警延迟", this.txtb_ChgLowTempAlarmDelay = Box("txtb_ChgLowTempAlarmDelay"));
            Btn(r, "btnRead_ChgLowTempAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempAlarmDelay_Click);
            Btn(r, "btnSet_ChgLowTempAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgLowTempAlarmDelay_Click);
            r = Row(g, "充电低温告警恢复延迟", this.txtb_ChgLowTempAlarmReDelay = Box("txtb_ChgLowTempAlarmReDelay"));
            Btn(r, "btnRead_ChgLowTempAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempAlarmReDelay_Click);
            Btn(r, "btnSet_ChgLowTempAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgLowTempAlarmReDelay_Click);
            r = Row(g, "LowSOCAlm", this.txtb_LowSOCAlm = Box("txtb_LowSOCAlm"));
            Btn(r, "btnRead_LowSOCAlm", "读取").Click += new System.EventHandler(this.btnRead_LowSOCAlm_Click);
            Btn(r, "btnSet_LowSOCAlm", "设置").Click += new System.EventHandler(this.btnSet_LowSOCAlm_Click);
            r = Row(g, "LowSOCAlmRe", this.txtb_LowSOCAlmRe = Box("txtb_LowSOCAlmRe"));
            Btn(r, "btnRead_LowSOCAlmRe", "读取").Click += new System.EventHandler(this.btnRead_LowSOCAlmRe_Click);
            Btn(r, "btnSet_LowSOCAlmRe", "设置").Click += new System.EventHandler(this.btnSet_LowSOCAlmRe_Click);
            r = Row(g, "低SOC告警延迟", this.txtb_LowSOCAlmDelay = Box("txtb_LowSOCAlmDelay"));
            Btn(r, "btnRead_LowSOCAlmDelay", "读取").Click += new System.EventHandler(this.btnRead_LowSOCAlmDelay_Click);
            Btn(r, "btnSet_LowSOCAlmDelay", "设置").Click += new System.EventHandler(this.btnSet_LowSOCAlmDelay_Click);
            r = Row(g, "低SOC告警恢复延迟", this.txtb_LowSOCAlmReDelay = Box("txtb_LowSOCAlmReDelay"));
            Btn(r, "btnRead_LowSOCAlmReDelay", "读取").Click += new System.EventHandler(this.btnRead_LowSOCAlmReDelay_Click);
            Btn(r, "btnSet_LowSOCAlmReDelay", "设置").Click += new System.EventHandler(this.btnSet_LowSOCAlmReDelay_Click);
            r = Row(g, "功率管温度", this.txtb_PowerTempHighAlarm = Box("txtb_PowerTempHighAlarm"));
            Btn(r, "btnRead_PowerTempHighAlarm", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighAlarm_Click);
            Btn(r, "btnSet_PowerTempHighAlarm", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighAlarm_Click);
            r = Row(g, "PowerTempHighAlarmRe", this.txtb_PowerTempHighAlarmRe = Box("txtb_PowerTempHighAlarmRe"));
            Btn(r, "btnRead_PowerTempHighAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighAlarmRe_Click);
            Btn(r, "btnSet_PowerTempHighAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighAlarmRe_Click);
            r = Row(g, "功率管过热告警延迟", this.txtb_PowerTempHighAlarmDelay = Box("txtb_PowerTempHighAlarmDelay"));
            Btn(r, "btnRead_PowerTempHighAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighAlarmDelay_Click);
            Btn(r, "btnSet_PowerTempHighAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighAlarmDelay_Click);
            r = Row(g, "功率管过热告警恢复延迟", this.txtb_PowerTempHighAlarmReDelay = Box("txtb_PowerTempHighAlarmReDelay"));
            Btn(r, "btnRead_PowerTempHighAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighAlarmReDelay_Click);
            Btn(r, "btnSet_PowerTempHighAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighAlarmReDelay_Click);
            r = Row(g, "环境温度", this.txtb_EnvirTempHighAlarm = Box("txtb_EnvirTempHighAlarm"));
            Btn(r, "btnRead_EnvirTempHighAlarm", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighAlarm_Click);
            Btn(r, "btnSet_EnvirTempHighAlarm", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighAlarm_Click);
            r = Row(g, "EnvirTempHighAlarmRe", this.txtb_EnvirTempHighAlarmRe = Box("txtb_EnvirTempHighAlarmRe"));
            Btn(r, "btnRead_EnvirTempHighAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighAlarmRe_Click);
            Btn(r, "btnSet_EnvirTempHighAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighAlarmRe_Click);
            r = Row(g, "环境高温告警延迟", this.txtb_EnvirTempHighAlarmDelay = Box("txtb_EnvirTempHighAlarmDelay"));
            Btn(r, "btnRead_EnvirTempHighAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighAlarmDelay_Click);
            Btn(r, "btnSet_EnvirTempHighAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighAlarmDelay_Click);
            r = Row(g, "环境高温告警恢复延迟", this.txtb_EnvirTempHighAlarmReDelay = Box("txtb_EnvirTempHighAlarmReDelay"));
            Btn(r, "btnRead_EnvirTempHighAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighAlarmReDelay_Click);
            Btn(r, "btnSet_EnvirTempHighAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighAlarmReDelay_Click);
            r = Row(g, "EnvirTempLowAlarm", this.txtb_EnvirTempLowAlarm = Box("txtb_EnvirTempLowAlarm"));
            Btn(r, "btnRead_EnvirTempLowAlarm", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowAlarm_Click);
            Btn(r, "btnSet_EnvirTempLowAlarm", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowAlarm_Click);
            r = Row(g, "EnvirTempLowAlarmRe", this.txtb_EnvirTempLowAlarmRe = Box("txtb_EnvirTempLowAlarmRe"));
            Btn(r, "btnRead_EnvirTempLowAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowAlarmRe_Click);
            Btn(r, "btnSet_EnvirTempLowAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowAlarmRe_Click);
            r = Row(g, "环境低温告警延迟", this.txtb_EnvirTempLowAlarmDelay = Box("txtb_EnvirTempLowAlarmDelay"));
            Btn(r, "btnRead_EnvirTempLowAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowAlarmDelay_Click);
            Btn(r, "btnSet_EnvirTempLowAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowAlarmDelay_Click);
            r = Row(g, "环境低温告警恢复延迟", this.txtb_EnvirTempLowAlarmReDelay = Box("txtb_EnvirTempLowAlarmReDelay"));
            Btn(r, "btnRead_EnvirTempLowAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowAlarmReDelay_Click);
            Btn(r, "btnSet_EnvirTempLowAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowAlarmReDelay_Click);
            r = Row(g, "放电高温", this.txtb_DsgHighTempAlarm = Box("txtb_DsgHighTempAlarm"));
            Btn(r, "btnRead_DsgHighTempAlarm", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempAlarm_Click);
            Btn(r, "btnSet_DsgHighTempAlarm", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempAlarm_Click);
            r = Row(g, "DsgHighTempAlarmRe", this.txtb_DsgHighTempAlarmRe = Box("txtb_DsgHighTempAlarmRe"));
            Btn(r, "btnRead_DsgHighTempAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempAlarmRe_Click);
            Btn(r, "btnSet_DsgHighTempAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempAlarmRe_Click);
            r = Row(g, "放电过热告警延迟", this.txtb_DsgHighTempAlarmDelay = Box("txtb_DsgHighTempAlarmDelay"));
            Btn(r, "btnRead_DsgHighTempAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempAlarmDelay_Click);
            Btn(r, "btnSet_DsgHighTempAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempAlarmDelay_Click);
            r = Row(g, "放电过热告警恢复延迟", this.txtb_DsgHighTempAlarmReDelay = Box("txtb_DsgHighTempAlarmReDelay"));
            Btn(r, "btnRead_DsgHighTempAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempAlarmReDelay_Click);
            Btn(r, "btnSet_DsgHighTempAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempAlarmReDelay_Click);
            r = Row(g, "放电低温", this.txtb_DsgLowTempAlarm = Box("txtb_DsgLowTempAlarm"));
            Btn(r, "btnRead_DsgLowTempAlarm", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempAlarm_Click);
            Btn(r, "btnSet_DsgLowTempAlarm", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempAlarm_Click);
            r = Row(g, "DsgLowTempAlarmRe", this.txtb_DsgLowTempAlarmRe = Box("txtb_DsgLowTempAlarmRe"));
            Btn(r, "btnRead_DsgLowTempAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempAlarmRe_Click);
            Btn(r, "btnSet_DsgLowTempAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempAlarmRe_Click);
            r = Row(g, "放电低温告警延迟", this.txtb_DsgLowTempAlarmDelay = Box("txtb_DsgLowTempAlarmDelay"));
            Btn(r, "btnRead_DsgLowTempAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempAlarmDelay_Click);
            Btn(r, "btnSet_DsgLowTempAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempAlarmDelay_Click);
            r = Row(g, "放电低温告警恢复延迟", this.txtb_DsgLowTempAlarmReDelay = Box("txtb_DsgLowTempAlarmReDelay"));
            Btn(r, "btnRead_DsgLowTempAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempAlarmReDelay_Click);
            Btn(r, "btnSet_DsgLowTempAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempAlarmReDelay_Click);
            r = Row(g, "电芯压差1/2阶", this.txtb_CellDiffVoltAlarm = Box("txtb_CellDiffVoltAlarm"));
            Btn(r, "btnRead_CellDiffVoltAlarm", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltAlarm_Click);
            Btn(r, "btnSet_CellDiffVoltAlarm", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltAlarm_Click);
            r = Row(g, "压差告警恢复阈值", this.txtb_CellDiffVoltAlarmRe = Box("txtb_CellDiffVoltAlarmRe"));
            Btn(r, "btnRead_CellDiffVoltAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltAlarmRe_Click);
            Btn(r, "btnSet_CellDiffVoltAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltAlarmRe_Click);
            r = Row(g, "压差告警延迟", this.txtb_CellDiffVoltAlarmDelay = Box("txtb_CellDiffVoltAlarmDelay"));
            Btn(r, "btnRead_CellDiffVoltAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltAlarmDelay_Click);
            Btn(r, "btnSet_CellDiffVoltAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltAlarmDelay_Click);
            r = Row(g, "压差告警恢复延迟", this.txtb_CellDiffVoltAlarmReDelay = Box("txtb_CellDiffVoltAlarmReDelay"));
            Btn(r, "btnRead_CellDiffVoltAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltAlarmReDelay_Click);
            Btn(r, "btnSet_CellDiffVoltAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltAlarmReDelay_Click);
            r = Row(g, "电芯温差", this.txtb_CLTempHighAlarm = Box("txtb_CLTempHighAlarm"));
            Btn(r, "btnRead_CLTempHighAlarm", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighAlarm_Click);
            Btn(r, "btnSet_CLTempHighAlarm", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighAlarm_Click);
            r = Row(g, "CLTempHighAlarmRe", this.txtb_CLTempHighAlarmRe = Box("txtb_CLTempHighAlarmRe"));
            Btn(r, "btnRead_CLTempHighAlarmRe", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighAlarmRe_Click);
            Btn(r, "btnSet_CLTempHighAlarmRe", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighAlarmRe_Click);
            r = Row(g, "均衡管过热告警延迟", this.txtb_CLTempHighAlarmDelay = Box("txtb_CLTempHighAlarmDelay"));
            Btn(r, "btnRead_CLTempHighAlarmDelay", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighAlarmDelay_Click);
            Btn(r, "btnSet_CLTempHighAlarmDelay", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighAlarmDelay_Click);
            r = Row(g, "均衡管过热告警恢复延迟", this.txtb_CLTempHighAlarmReDelay = Box("txtb_CLTempHighAlarmReDelay"));
            Btn(r, "btnRead_CLTempHighAlarmReDelay", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighAlarmReDelay_Click);
            Btn(r, "btnSet_CLTempHighAlarmReDelay", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighAlarmReDelay_Click);
            r = Row(g, "单体过压保护阈值", this.txtb_CellOverVoltProtect = Box("txtb_CellOverVoltProtect"));
            Btn(r, "btnRead_CellOverVoltProtect", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltProtect_Click);
            Btn(r, "btnSet_CellOverVoltProtect", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltProtect_Click);
            r = Row(g, "单体过压保护恢复阈值", this.txtb_CellOverVoltProtectRe = Box("txtb_CellOverVoltProtectRe"));
            Btn(r, "btnRead_CellOverVoltProtectRe", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltProtectRe_Click);
            Btn(r, "btnSet_CellOverVoltProtectRe", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltProtectRe_Click);
            r = Row(g, "单体过压保护延迟", this.txtb_CellOverVoltProtectDelay = Box("txtb_CellOverVoltProtectDelay"));
            Btn(r, "btnRead_CellOverVoltProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltProtectDelay_Click);
            Btn(r, "btnSet_CellOverVoltProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltProtectDelay_Click);
            r = Row(g, "单体过压保护恢复延迟", this.txtb_CellOverVoltProtectReDelay = Box("txtb_CellOverVoltProtectReDelay"));
            Btn(r, "btnRead_CellOverVoltProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_CellOverVoltProtectReDelay_Click);
            Btn(r, "btnSet_CellOverVoltProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_CellOverVoltProtectReDelay_Click);
            r = Row(g, "总压过高保护阈值", this.txtb_TotalOverVoltPortect = Box("txtb_TotalOverVoltPortect"));
            Btn(r, "btnRead_TotalOverVoltPortect", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltPortect_Click);
            Btn(r, "btnSet_TotalOverVoltPortect", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltPortect_Click);
            r = Row(g, "总压过高保护恢复阈值", this.txtb_TotalOverVoltPortectRe = Box("txtb_TotalOverVoltPortectRe"));
            Btn(r, "btnRead_TotalOverVoltPortectRe", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltPortectRe_Click);
            Btn(r, "btnSet_TotalOverVoltPortectRe", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltPortectRe_Click);
            r = Row(g, "总压过高保护延迟", this.txtb_TotalOverVoltPortectDelay = Box("txtb_TotalOverVoltPortectDelay"));
            Btn(r, "btnRead_TotalOverVoltPortectDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltPortectDelay_Click);
            Btn(r, "btnSet_TotalOverVoltPortectDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltPortectDelay_Click);
            r = Row(g, "总压过高保护恢复延迟", this.txtb_TotalOverVoltPortectReDelay = Box("txtb_TotalOverVoltPortectReDelay"));
            Btn(r, "btnRead_TotalOverVoltPortectReDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalOverVoltPortectReDelay_Click);
            Btn(r, "btnSet_TotalOverVoltPortectReDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalOverVoltPortectReDelay_Click);
            r = Row(g, "充电过流1保护阈值", this.txtb_ChgOCProtect1 = Box("txtb_ChgOCProtect1"));
            Btn(r, "btnRead_ChgOCProtect1", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect1_Click);
            Btn(r, "btnSet_ChgOCProtect1", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect1_Click);
            r = Row(g, "充电过流1保护恢复阈值", this.txtb_ChgOCProtect1Re = Box("txtb_ChgOCProtect1Re"));
            Btn(r, "btnRead_ChgOCProtect1Re", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect1Re_Click);
            Btn(r, "btnSet_ChgOCProtect1Re", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect1Re_Click);
            r = Row(g, "充电过流1保护延迟", this.txtb_ChgOCProtect1Delay = Box("txtb_ChgOCProtect1Delay"));
            Btn(r, "btnRead_ChgOCProtect1Delay", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect1Delay_Click);
            Btn(r, "btnSet_ChgOCProtect1Delay", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect1Delay_Click);
            r = Row(g, "充电过流1保护恢复延迟", this.txtb_ChgOCProtect1ReDelay = Box("txtb_ChgOCProtect1ReDelay"));
            Btn(r, "btnRead_ChgOCProtect1ReDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect1ReDelay_Click);
            Btn(r, "btnSet_ChgOCProtect1ReDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect1ReDelay_Click);
            r = Row(g, "单体欠压保护阈值", this.txtb_CellUnderVoltProtect = Box("txtb_CellUnderVoltProtect"));
            Btn(r, "btnRead_CellUnderVoltProtect", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltProtect_Click);
            Btn(r, "btnSet_CellUnderVoltProtect", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltProtect_Click);
            r = Row(g, "单体欠压保护恢复阈值", this.txtb_CellUnderVoltProtectRe = Box("txtb_CellUnderVoltProtectRe"));
            Btn(r, "btnRead_CellUnderVoltProtectRe", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltProtectRe_Click);
            Btn(r, "btnSet_CellUnderVoltProtectRe", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltProtectRe_Click);
            r = Row(g, "单体欠压保护延迟", this.txtb_CellUnderVoltProtectDelay = Box("txtb_CellUnderVoltProtectDelay"));
            Btn(r, "btnRead_CellUnderVoltProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltProtectDelay_Click);
            Btn(r, "btnSet_CellUnderVoltProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltProtectDelay_Click);
            r = Row(g, "下電壓", this.txtb_CellUnderVoltProtectReDelay = Box("txtb_CellUnderVoltProtectReDelay"));
            Btn(r, "btnRead_CellUnderVoltProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_CellUnderVoltProtectReDelay_Click);
            Btn(r, "btnSet_CellUnderVoltProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_CellUnderVoltProtectReDelay_Click);
            r = Row(g, "总压欠压保护阈值", this.txtb_TotalUnderVoltProtect = Box("txtb_TotalUnderVoltProtect"));
            Btn(r, "btnRead_TotalUnderVoltProtect", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltProtect_Click);
            Btn(r, "btnSet_TotalUnderVoltProtect", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltProtect_Click);
            r = Row(g, "总压欠压保护恢复阈值", this.txtb_TotalUnderVoltProtectRe = Box("txtb_TotalUnderVoltProtectRe"));
            Btn(r, "btnRead_TotalUnderVoltProtectRe", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltProtectRe_Click);
            Btn(r, "btnSet_TotalUnderVoltProtectRe", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltProtectRe_Click);
            r = Row(g, "总压欠压保护延迟", this.txtb_TotalUnderVoltProtectDelay = Box("txtb_TotalUnderVoltProtectDelay"));
            Btn(r, "btnRead_TotalUnderVoltProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltProtectDelay_Click);
            Btn(r, "btnSet_TotalUnderVoltProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltProtectDelay_Click);
            r = Row(g, "总压欠压保护恢复延迟", this.txtb_TotalUnderVoltProtectReDelay = Box("txtb_TotalUnderVoltProtectReDelay"));
            Btn(r, "btnRead_TotalUnderVoltProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_TotalUnderVoltProtectReDelay_Click);
            Btn(r, "btnSet_TotalUnderVoltProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_TotalUnderVoltProtectReDelay_Click);
            r = Row(g, "放电过流1保护阈值", this.txtb_DsgOCProtect1 = Box("txtb_DsgOCProtect1"));
            Btn(r, "btnRead_DsgOCProtect1", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect1_Click);
            Btn(r, "btnSet_DsgOCProtect1", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect1_Click);
            r = Row(g, "放电过流1保护恢复阈值", this.txtb_DsgOCProtect1Re = Box("txtb_DsgOCProtect1Re"));
            Btn(r, "btnRead_DsgOCProtect1Re", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect1Re_Click);
            Btn(r, "btnSet_DsgOCProtect1Re", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect1Re_Click);
            r = Row(g, "放电过流1保护延迟", this.txtb_DsgOCProtect1Delay = Box("txtb_DsgOCProtect1Delay"));
            Btn(r, "btnRead_DsgOCProtect1Delay", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect1Delay_Click);
            Btn(r, "btnSet_DsgOCProtect1Delay", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect1Delay_Click);
            r = Row(g, "放电过流1保护恢复延迟", this.txtb_DsgOCProtect1ReDelay = Box("txtb_DsgOCProtect1ReDelay"));
            Btn(r, "btnRead_DsgOCProtect1ReDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect1ReDelay_Click);
            Btn(r, "btnSet_DsgOCProtect1ReDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect1ReDelay_Click);
            r = Row(g, "充电过热保护阈值", this.txtb_ChgHighTempProtect = Box("txtb_ChgHighTempProtect"));
            Btn(r, "btnRead_ChgHighTempProtect", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempProtect_Click);
            Btn(r, "btnSet_ChgHighTempProtect", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempProtect_Click);
            r = Row(g, "充电过热保护恢复阈值", this.txtb_ChgHighTempProtectRe = Box("txtb_ChgHighTempProtectRe"));
            Btn(r, "btnRead_ChgHighTempProtectRe", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempProtectRe_Click);
            Btn(r, "btnSet_ChgHighTempProtectRe", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempProtectRe_Click);
            r = Row(g, "充电过热保护延迟", this.txtb_ChgHighTempProtectDelay = Box("txtb_ChgHighTempProtectDelay"));
            Btn(r, "btnRead_ChgHighTempProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempProtectDelay_Click);
            Btn(r, "btnSet_ChgHighTempProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempProtectDelay_Click);
            r = Row(g, "充电过热保护恢复延迟", this.txtb_ChgHighTempProtectReDelay = Box("txtb_ChgHighTempProtectReDelay"));
            Btn(r, "btnRead_ChgHighTempProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgHighTempProtectReDelay_Click);
            Btn(r, "btnSet_ChgHighTempProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgHighTempProtectReDelay_Click);
            r = Row(g, "ChgLowTempProtect", this.txtb_ChgLowTempProtect = Box("txtb_ChgLowTempProtect"));
            Btn(r, "btnRead_ChgLowTempProtect", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempProtect_Click);
            Btn(r, "btnSet_ChgLowTempProtect", "设置").Click += new System.EventHandler(this.btnSet_ChgLowTempProtect_Click);
            r = Row(g, "ChgLowTempProtectRe", this.txtb_ChgLowTempProtectRe = Box("txtb_ChgLowTempProtectRe"));
            Btn(r, "btnRead_ChgLowTempProtectRe", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempProtectRe_Click);
            Btn(r, "btnSet_ChgLowTempProtectRe", "设置").Click += new System.EventHandler(this.btnSet_ChgLowTempProtectRe_Click);
            r = Row(g, "充电低温保护延迟", this.txtb_ChgLowTempProtectDelay = Box("txtb_ChgLowTempProtectDelay"));
            Btn(r, "btnRead_ChgLowTempProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempProtectDelay_Click);
            Btn(r, "btnSet_ChgLowTempProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgLowTempProtectDelay_Click);
            r = Row(g, "充电低温保护恢复延迟", this.txtb_ChgLowTempProtectReDelay = Box("txtb_ChgLowTempProtectReDelay"));
            Btn(r, "btnRead_ChgLowTempProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgLowTempProtectReDelay_Click);
            Btn(r, "btnSet_ChgLowTempProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgLowTempProtectReDelay_Click);
            r = Row(g, "充电过流2保护阈值", this.txtb_ChgOCProtect2 = Box("txtb_ChgOCProtect2"));
            Btn(r, "btnRead_ChgOCProtect2", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect2_Click);
            Btn(r, "btnSet_ChgOCProtect2", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect2_Click);
            r = Row(g, "充电过流2保护恢复阈值", this.txtb_ChgOCProtect2Re = Box("txtb_ChgOCProtect2Re"));
            Btn(r, "btnRead_ChgOCProtect2Re", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect2Re_Click);
            Btn(r, "btnSet_ChgOCProtect2Re", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect2Re_Click);
            r = Row(g, "充电过流2保护延迟", this.txtb_ChgOCProtect2Delay = Box("txtb_ChgOCProtect2Delay"));
            Btn(r, "btnRead_ChgOCProtect2Delay", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect2Delay_Click);
            Btn(r, "btnSet_ChgOCProtect2Delay", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect2Delay_Click);
            r = Row(g, "充电过流2保护恢复延迟", this.txtb_ChgOCProtect2ReDelay = Box("txtb_ChgOCProtect2ReDelay"));
            Btn(r, "btnRead_ChgOCProtect2ReDelay", "读取").Click += new System.EventHandler(this.btnRead_ChgOCProtect2ReDelay_Click);
            Btn(r, "btnSet_ChgOCProtect2ReDelay", "设置").Click += new System.EventHandler(this.btnSet_ChgOCProtect2ReDelay_Click);
            r = Row(g, "PowerTempHighProtect", this.txtb_PowerTempHighProtect = Box("txtb_PowerTempHighProtect"));
            Btn(r, "btnRead_PowerTempHighProtect", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighProtect_Click);
            Btn(r, "btnSet_PowerTempHighProtect", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighProtect_Click);
            r = Row(g, "PowerTempHighProtectRe", this.txtb_PowerTempHighProtectRe = Box("txtb_PowerTempHighProtectRe"));
            Btn(r, "btnRead_PowerTempHighProtectRe", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighProtectRe_Click);
            Btn(r, "btnSet_PowerTempHighProtectRe", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighProtectRe_Click);
            r = Row(g, "功率管过热保护延迟", this.txtb_PowerTempHighProtectDelay = Box("txtb_PowerTempHighProtectDelay"));
            Btn(r, "btnRead_PowerTempHighProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighProtectDelay_Click);
            Btn(r, "btnSet_PowerTempHighProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighProtectDelay_Click);
            r = Row(g, "功率管过热保护恢复延迟", this.txtb_PowerTempHighProtectReDelay = Box("txtb_PowerTempHighProtectReDelay"));
            Btn(r, "btnRead_PowerTempHighProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_PowerTempHighProtectReDelay_Click);
            Btn(r, "btnSet_PowerTempHighProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_PowerTempHighProtectReDelay_Click);
            r = Row(g, "EnvirTempHighProtect", this.txtb_EnvirTempHighProtect = Box("txtb_EnvirTempHighProtect"));
            Btn(r, "btnRead_EnvirTempHighProtect", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighProtect_Click);
            Btn(r, "btnSet_EnvirTempHighProtect", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighProtect_Click);
            r = Row(g, "EnvirTempHighProtectRe", this.txtb_EnvirTempHighProtectRe = Box("txtb_EnvirTempHighProtectRe"));
            Btn(r, "btnRead_EnvirTempHighProtectRe", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighProtectRe_Click);
            Btn(r, "btnSet_EnvirTempHighProtectRe", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighProtectRe_Click);
            r = Row(g, "环境高温保护延迟", this.txtb_EnvirTempHighProtectDelay = Box("txtb_EnvirTempHighProtectDelay"));
            Btn(r, "btnRead_EnvirTempHighProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighProtectDelay_Click);
            Btn(r, "btnSet_EnvirTempHighProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighProtectDelay_Click);
            r = Row(g, "环境高温保护恢复延迟", this.txtb_EnvirTempHighProtectReDelay = Box("txtb_EnvirTempHighProtectReDelay"));
            Btn(r, "btnRead_EnvirTempHighProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempHighProtectReDelay_Click);
            Btn(r, "btnSet_EnvirTempHighProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempHighProtectReDelay_Click);
            r = Row(g, "EnvirTempLowProtect", this.txtb_EnvirTempLowProtect = Box("txtb_EnvirTempLowProtect"));
            Btn(r, "btnRead_EnvirTempLowProtect", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowProtect_Click);
            Btn(r, "btnSet_EnvirTempLowProtect", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowProtect_Click);
            r = Row(g, "EnvirTempLowProtectRe", this.txtb_EnvirTempLowProtectRe = Box("txtb_EnvirTempLowProtectRe"));
            Btn(r, "btnRead_EnvirTempLowProtectRe", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowProtectRe_Click);
            Btn(r, "btnSet_EnvirTempLowProtectRe", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowProtectRe_Click);
            r = Row(g, "环境低温保护延迟", this.txtb_EnvirTempLowProtectDelay = Box("txtb_EnvirTempLowProtectDelay"));
            Btn(r, "btnRead_EnvirTempLowProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowProtectDelay_Click);
            Btn(r, "btnSet_EnvirTempLowProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowProtectDelay_Click);
            r = Row(g, "环境低温保护恢复延迟", this.txtb_EnvirTempLowProtectReDelay = Box("txtb_EnvirTempLowProtectReDelay"));
            Btn(r, "btnRead_EnvirTempLowProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_EnvirTempLowProtectReDelay_Click);
            Btn(r, "btnSet_EnvirTempLowProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_EnvirTempLowProtectReDelay_Click);
            r = Row(g, "放电过流2保护阈值", this.txtb_DsgOCProtect2 = Box("txtb_DsgOCProtect2"));
            Btn(r, "btnRead_DsgOCProtect2", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect2_Click);
            Btn(r, "btnSet_DsgOCProtect2", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect2_Click);
            r = Row(g, "放电过流2保护恢复阈值", this.txtb_DsgOCProtect2Re = Box("txtb_DsgOCProtect2Re"));
            Btn(r, "btnRead_DsgOCProtect2Re", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect2Re_Click);
            Btn(r, "btnSet_DsgOCProtect2Re", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect2Re_Click);
            r = Row(g, "放电过流2保护延迟", this.txtb_DsgOCProtect2Delay = Box("txtb_DsgOCProtect2Delay"));
            Btn(r, "btnRead_DsgOCProtect2Delay", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect2Delay_Click);
            Btn(r, "btnSet_DsgOCProtect2Delay", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect2Delay_Click);
            r = Row(g, "放电过流2保护恢复延迟", this.txtb_DsgOCProtect2ReDelay = Box("txtb_DsgOCProtect2ReDelay"));
            Btn(r, "btnRead_DsgOCProtect2ReDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgOCProtect2ReDelay_Click);
            Btn(r, "btnSet_DsgOCProtect2ReDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgOCProtect2ReDelay_Click);
            r = Row(g, "DsgHighTempProtect", this.txtb_DsgHighTempProtect = Box("txtb_DsgHighTempProtect"));
            Btn(r, "btnRead_DsgHighTempProtect", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempProtect_Click);
            Btn(r, "btnSet_DsgHighTempProtect", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempProtect_Click);
            r = Row(g, "DsgHighTempProtectRe", this.txtb_DsgHighTempProtectRe = Box("txtb_DsgHighTempProtectRe"));
            Btn(r, "btnRead_DsgHighTempProtectRe", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempProtectRe_Click);
            Btn(r, "btnSet_DsgHighTempProtectRe", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempProtectRe_Click);
            r = Row(g, "放电过热保护延迟", this.txtb_DsgHighTempProtectDelay = Box("txtb_DsgHighTempProtectDelay"));
            Btn(r, "btnRead_DsgHighTempProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempProtectDelay_Click);
            Btn(r, "btnSet_DsgHighTempProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempProtectDelay_Click);
            r = Row(g, "放电过热保护恢复延迟", this.txtb_DsgHighTempProtectReDelay = Box("txtb_DsgHighTempProtectReDelay"));
            Btn(r, "btnRead_DsgHighTempProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgHighTempProtectReDelay_Click);
            Btn(r, "btnSet_DsgHighTempProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgHighTempProtectReDelay_Click);
            r = Row(g, "DsgLowTempProtect", this.txtb_DsgLowTempProtect = Box("txtb_DsgLowTempProtect"));
            Btn(r, "btnRead_DsgLowTempProtect", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempProtect_Click);
            Btn(r, "btnSet_DsgLowTempProtect", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempProtect_Click);
            r = Row(g, "DsgLowTempProtectRe", this.txtb_DsgLowTempProtectRe = Box("txtb_DsgLowTempProtectRe"));
            Btn(r, "btnRead_DsgLowTempProtectRe", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempProtectRe_Click);
            Btn(r, "btnSet_DsgLowTempProtectRe", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempProtectRe_Click);
            r = Row(g, "放电低温保护延迟", this.txtb_DsgLowTempProtectDelay = Box("txtb_DsgLowTempProtectDelay"));
            Btn(r, "btnRead_DsgLowTempProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempProtectDelay_Click);
            Btn(r, "btnSet_DsgLowTempProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempProtectDelay_Click);
            r = Row(g, "放电低温保护恢复延迟", this.txtb_DsgLowTempProtectReDelay = Box("txtb_DsgLowTempProtectReDelay"));
            Btn(r, "btnRead_DsgLowTempProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_DsgLowTempProtectReDelay_Click);
            Btn(r, "btnSet_DsgLowTempProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_DsgLowTempProtectReDelay_Click);
            r = Row(g, "压差保护阈值", this.txtb_CellDiffVoltProtect = Box("txtb_CellDiffVoltProtect"));
            Btn(r, "btnRead_CellDiffVoltProtect", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltProtect_Click);
            Btn(r, "btnSet_CellDiffVoltProtect", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltProtect_Click);
            r = Row(g, "压差保护恢复阈值", this.txtb_CellDiffVoltProtectRe = Box("txtb_CellDiffVoltProtectRe"));
            Btn(r, "btnRead_CellDiffVoltProtectRe", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltProtectRe_Click);
            Btn(r, "btnSet_CellDiffVoltProtectRe", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltProtectRe_Click);
            r = Row(g, "压差保护延迟", this.txtb_CellDiffVoltProtectDelay = Box("txtb_CellDiffVoltProtectDelay"));
            Btn(r, "btnRead_CellDiffVoltProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltProtectDelay_Click);
            Btn(r, "btnSet_CellDiffVoltProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltProtectDelay_Click);
            r = Row(g, "压差保护恢复延迟", this.txtb_CellDiffVoltProtectReDelay = Box("txtb_CellDiffVoltProtectReDelay"));
            Btn(r, "btnRead_CellDiffVoltProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_CellDiffVoltProtectReDelay_Click);
            Btn(r, "btnSet_CellDiffVoltProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_CellDiffVoltProtectReDelay_Click);
            r = Row(g, "CLTempHighProtect", this.txtb_CLTempHighProtect = Box("txtb_CLTempHighProtect"));
            Btn(r, "btnRead_CLTempHighProtect", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighProtect_Click);
            Btn(r, "btnSet_CLTempHighProtect", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighProtect_Click);
            r = Row(g, "CLTempHighProtectRe", this.txtb_CLTempHighProtectRe = Box("txtb_CLTempHighProtectRe"));
            Btn(r, "btnRead_CLTempHighProtectRe", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighProtectRe_Click);
            Btn(r, "btnSet_CLTempHighProtectRe", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighProtectRe_Click);
            r = Row(g, "均衡管过热保护延迟", this.txtb_CLTempHighProtectDelay = Box("txtb_CLTempHighProtectDelay"));
            Btn(r, "btnRead_CLTempHighProtectDelay", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighProtectDelay_Click);
            Btn(r, "btnSet_CLTempHighProtectDelay", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighProtectDelay_Click);
            r = Row(g, "均衡管过热保护恢复延迟", this.txtb_CLTempHighProtectReDelay = Box("txtb_CLTempHighProtectReDelay"));
            Btn(r, "btnRead_CLTempHighProtectReDelay", "读取").Click += new System.EventHandler(this.btnRead_CLTempHighProtectReDelay_Click);
            Btn(r, "btnSet_CLTempHighProtectReDelay", "设置").Click += new System.EventHandler(this.btnSet_CLTempHighProtectReDelay_Click);

            // 固件升级
            g = Group(body, "固件升级");
            g.Controls.Add(this.txtb_BinPath = Box("txtb_BinPath", 420));
            this.txtb_BinPath.ReadOnly = true;
            Btn(g, "btn_Selectbin", "选择固件").Click += new System.EventHandler(this.btn_Selectbin_Click);
            g.Controls.Add(this.txtb_BinName = Box("txtb_BinName", 200));
            (this.btn_StartUpgrade = Btn(g, "btn_StartUpgrade", "开始升级")).Click += new System.EventHandler(this.btn_StartUpgrade_Click);
            Btn(g, "btn_CancelUpgrade", "取消升级").Click += new System.EventHandler(this.btn_CancelUpgrade_Click);
            this.progressBar1 = Bar(g, "progressBar1", 300);
            this.lbl_Progress = Cap(g, "0%", "lbl_Progress");
            this.lab_Result = Cap(g, "", "lab_Result");

            // 帮助
            g = Group(body, "帮助");
            this.RTB_help = new System.Windows.Forms.RichTextBox { Name = "RTB_help", ReadOnly = true, Size = new System.Drawing.Size(1200, 260) };
            g.Controls.Add(this.RTB_help);

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1880, 1000);
            this.Name = "FemMain";
            this.Text = "BMS Modbus RTU";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>A titled group in the scrolling panel; its controls flow and wrap inside it.</summary>
        private FlowLayoutPanel Group(Control body, string title)
        {
            GroupBox box = new GroupBox { Text = title, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            FlowLayoutPanel flow = new FlowLayoutPanel
            {
                Location = new Point(6, 20), AutoSize = true, MaximumSize = new Size(1820, 0), MinimumSize = new Size(1820, 0)
            };
            box.Controls.Add(flow);
            body.Controls.Add(box);
            return flow;
        }

        /// <summary>One parameter row: a caption and its box; the caller adds the row's buttons.</summary>
        private FlowLayoutPanel Row(Control parent, string caption, Control box)
        {
            FlowLayoutPanel row = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = new Padding(0, 0, 12, 0) };
            row.Controls.Add(new Label { Text = caption, Size = new Size(150, 23), TextAlign = ContentAlignment.MiddleLeft });
            if (box != null) row.Controls.Add(box);
            parent.Controls.Add(row);
            return row;
        }

        private TextBox Box(string name, int width = 80)
        {
            return new TextBox { Name = name, Width = width };
        }

        private Button Btn(Control parent, string name, string text)
        {
            Button button = new Button { Name = name, Text = text, AutoSize = true, Size = new Size(44, 23), UseVisualStyleBackColor = true };
            parent.Controls.Add(button);
            return button;
        }

        private Label Cap(Control parent, string text, string name = "")
        {
            Label label = new Label { Name = name, Text = text, AutoSize = true, Margin = new Padding(3, 7, 3, 0) };
            parent.Controls.Add(label);
            return label;
        }

        /// <summary>An indicator: the code colours its background or text.</summary>
        private Label Lamp(Control parent, string name, string text)
        {
            Label label = new Label
            {
                Name = name, Text = text, Size = new Size(70, 23), BorderStyle = BorderStyle.FixedSingle,
                TextAlign = ContentAlignment.MiddleCenter
            };
            parent.Controls.Add(label);
            return label;
        }

        private ComboBox Combo(Control parent, string name, int width, bool list = false, params string[] items)
        {
            ComboBox combo = new ComboBox { Name = name, Width = width };
            if (list) combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            parent.Controls.Add(combo);
            return combo;
        }

        private ProgressBar Bar(Control parent, string name, int width)
        {
            ProgressBar bar = new ProgressBar { Name = name, Width = width, Margin = new Padding(3, 5, 3, 0) };
            parent.Controls.Add(bar);
            return bar;
        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer ReadTimer, PortRefreshTimer;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ComboBox cmb_BMUSelect, cmb_BaudRate, cmb_ReadIntervalTime, cmb_SerialPort;
        private System.Windows.Forms.Button brnSet_CommuniProtocolVer, btnRead, btnRead_AllTempAndLineOffset,
            btnRead_AllVoltOffet, btnSet_AlarmFunctionSwitch, btnSet_AllAlarmAndProtectPara, btnSet_AllMasterConfig,
            btnSet_AllTempAndLineOffset, btnSet_AllVoltOffet, btnSet_AwakMode, btnSet_BuzzerAlarmEnableSwitch,
            btnSet_CellVoltNum, btnSet_ChgCLMode, btnSet_ClearCalibrationPara, btnSet_CommunicationTesting,
            btnSet_CurrentZeroRange, btnSet_DynaEqualOpenDiffVolt, btnSet_DynaEqualOpenVolt,
            btnSet_EnterSleepingFunc, btnSet_EqualCellDiffVoltHighProtect, btnSet_EqualCellVoltHighProtect,
            btnSet_EqualCellVoltLowProtect, btnSet_EqualCloseDiffVolt, btnSet_EqualEnableFlags,
            btnSet_EqualTempHighProtect, btnSet_ExternalControl, btnSet_FSTDPV, btnSet_ForceControl,
            btnSet_ForceEquil, btnSet_ForceEquilFlags, btnSet_ForceMOS, btnSet_ForcedDryContact1,
            btnSet_ForcedDryContact2, btnSet_FullChgCurr, btnSet_FullChgVolt, btnSet_LEDTesting, btnSet_LEDType,
            btnSet_MOSStatu, btnSet_ParallelAddre, btnSet_ParallelChgState, btnSet_ProtecFunctionSwitch,
            btnSet_RCProtectionDelay, btnSet_ReEeprom, btnSet_ShortCircuitProtectionDelay, btnSet_SleepingMode,
            btnSet_StaticSleepVolt, btnSet_SysReStart, btnSet_SysRunningMode, btnSet_SysTotalCapacity,
            btnSet_SysTotalChgCapacity, btnSet_SysTotalChgCapacity1, btnSet_SysTotalDsgCapacity,
            btnSet_SysTotalDsgCapacity1, btnSet_TempNum, btnSet_ThrottlingStatus, btnSet_Week, btn_ForceStatus,
            btn_OpenSerialPort, btn_SaveLog, btn_Start, btn_StartUpgrade;
        private System.Windows.Forms.TextBox txtb_AlarmBox, txtb_AlarmFunctionSwitch, txtb_AveVolt, txtb_AwakMode,
            txtb_BinName, txtb_BinPath, txtb_BootVer, txtb_BuzzerAlarmEnableSwitch, txtb_CLTempHighAlarm,
            txtb_CLTempHighAlarmDelay, txtb_CLTempHighAlarmRe, txtb_CLTempHighAlarmReDelay, txtb_CLTempHighProtect,
            txtb_CLTempHighProtectDelay, txtb_CLTempHighProtectRe, txtb_CLTempHighProtectReDelay,
            txtb_Cell10OffsetFactor, txtb_Cell10Volt, txtb_Cell10VoltOffset, txtb_Cell11OffsetFactor,
            txtb_Cell11Volt, txtb_Cell11VoltOffset, txtb_Cell12OffsetFactor, txtb_Cell12Volt, txtb_Cell12VoltOffset,
            txtb_Cell13OffsetFactor, txtb_Cell13Volt, txtb_Cell13VoltOffset, txtb_Cell14OffsetFactor,
            txtb_Cell14Volt, txtb_Cell14VoltOffset, txtb_Cell15OffsetFactor, txtb_Cell15Volt, txtb_Cell15VoltOffset,
            txtb_Cell16OffsetFactor, txtb_Cell16Volt, txtb_Cell16VoltOffset, txtb_Cell1OffsetFactor, txtb_Cell1Temp,
            txtb_Cell1Volt, txtb_Cell1VoltOffset, txtb_Cell2OffsetFactor, txtb_Cell2Temp, txtb_Cell2Volt,
            txtb_Cell2VoltOffset, txtb_Cell3OffsetFactor, txtb_Cell3Temp, txtb_Cell3Volt, txtb_Cell3VoltOffset,
            txtb_Cell4OffsetFactor, txtb_Cell4Temp, txtb_Cell4Volt, txtb_Cell4VoltOffset, txtb_Cell5OffsetFactor,
            txtb_Cell5Temp, txtb_Cell5Volt, txtb_Cell5VoltOffset, txtb_Cell6OffsetFactor, txtb_Cell6Temp,
            txtb_Cell6Volt, txtb_Cell6VoltOffset, txtb_Cell7OffsetFactor, txtb_Cell7Temp, txtb_Cell7Volt,
            txtb_Cell7VoltOffset, txtb_Cell8OffsetFactor, txtb_Cell8Temp, txtb_Cell8Volt, txtb_Cell8VoltOffset,
            txtb_Cell9OffsetFactor, txtb_Cell9Volt, txtb_Cell9VoltOffset, txtb_CellDiffVoltAlarm,
            txtb_CellDiffVoltAlarmDelay, txtb_CellDiffVoltAlarmRe, txtb_CellDiffVoltAlarmReDelay,
            txtb_CellDiffVoltProtect, txtb_CellDiffVoltProtectDelay, txtb_CellDiffVoltProtectRe,
            txtb_CellDiffVoltProtectReDelay, txtb_CellOverVoltAlarm, txtb_CellOverVoltAlarmDelay,
            txtb_CellOverVoltAlarmRe, txtb_CellOverVoltAlarmReDelay, txtb_CellOverVoltProtect,
            txtb_CellOverVoltProtectDelay, txtb_CellOverVoltProtectRe, txtb_CellOverVoltProtectReDelay,
            txtb_CellUnderVoltAlarm, txtb_CellUnderVoltAlarmDelay, txtb_CellUnderVoltAlarmRe,
            txtb_CellUnderVoltAlarmReDelay, txtb_CellUnderVoltProtect, txtb_CellUnderVoltProtectDelay,
            txtb_CellUnderVoltProtectRe, txtb_CellUnderVoltProtectReDelay, txtb_CellVoltNum, txtb_ChgCLMode,
            txtb_ChgCOVoltage, txtb_ChgDownCurrentVolt, txtb_ChgDsgIndicate, txtb_ChgHighTempAlarm,
            txtb_ChgHighTempAlarmDelay, txtb_ChgHighTempAlarmRe, txtb_ChgHighTempAlarmReDelay,
            txtb_ChgHighTempProtect, txtb_ChgHighTempProtectDelay, txtb_ChgHighTempProtectRe,
            txtb_ChgHighTempProtectReDelay, txtb_ChgLowTempAlarm, txtb_ChgLowTempAlarmDelay, txtb_ChgLowTempAlarmRe,
            txtb_ChgLowTempAlarmReDelay, txtb_ChgLowTempProtect, txtb_ChgLowTempProtectDelay,
            txtb_ChgLowTempProtectRe, txtb_ChgLowTempProtectReDelay, txtb_ChgOCAlarm, txtb_ChgOCAlarmDelay,
            txtb_ChgOCAlarmRe, txtb_ChgOCAlarmReDelay, txtb_ChgOCProtect1, txtb_ChgOCProtect1Delay,
            txtb_ChgOCProtect1Re, txtb_ChgOCProtect1ReDelay, txtb_ChgOCProtect2, txtb_ChgOCProtect2Delay,
            txtb_ChgOCProtect2Re, txtb_ChgOCProtect2ReDelay, txtb_ChgOCRetryCount, txtb_ChgTimingRecoveryTime,
            txtb_ClearCalibrationPara, txtb_ClearLog, txtb_CommuniProtocolVer, txtb_CommunicationTesting,
            txtb_Current, txtb_CurrentCalibrationFactor, txtb_CurrentCalibrationOffset, txtb_CurrentZeroRange,
            txtb_Day, txtb_DisplaySOC, txtb_DsgHighTempAlarm, txtb_DsgHighTempAlarmDelay, txtb_DsgHighTempAlarmRe,
            txtb_DsgHighTempAlarmReDelay, txtb_DsgHighTempProtect, txtb_DsgHighTempProtectDelay,
            txtb_DsgHighTempProtectRe, txtb_DsgHighTempProtectReDelay, txtb_DsgLowTempAlarm,
            txtb_DsgLowTempAlarmDelay, txtb_DsgLowTempAlarmRe, txtb_DsgLowTempAlarmReDelay, txtb_DsgLowTempProtect,
            txtb_DsgLowTempProtectDelay, txtb_DsgLowTempProtectRe, txtb_DsgLowTempProtectReDelay, txtb_DsgOCAlarm,
            txtb_DsgOCAlarmDelay, txtb_DsgOCAlarmRe, txtb_DsgOCAlarmReDelay, txtb_DsgOCProtect1,
            txtb_DsgOCProtect1Delay, txtb_DsgOCProtect1Re, txtb_DsgOCProtect1ReDelay, txtb_DsgOCProtect2,
            txtb_DsgOCProtect2Delay, txtb_DsgOCProtect2Re, txtb_DsgOCProtect2ReDelay, txtb_DsgOCRetryCount,
            txtb_DsgTimingRecoveryTime, txtb_DurSmallCurrent, txtb_DynaEqualOpenDiffVolt, txtb_DynaEqualOpenVolt,
            txtb_EJXLZYMX, txtb_EnterSleepingFunc, txtb_EnvTemp, txtb_EnvirTempHighAlarm,
            txtb_EnvirTempHighAlarmDelay, txtb_EnvirTempHighAlarmRe, txtb_EnvirTempHighAlarmReDelay,
            txtb_EnvirTempHighProtect, txtb_EnvirTempHighProtectDelay, txtb_EnvirTempHighProtectRe,
            txtb_EnvirTempHighProtectReDelay, txtb_EnvirTempLowAlarm, txtb_EnvirTempLowAlarmDelay,
            txtb_EnvirTempLowAlarmRe, txtb_EnvirTempLowAlarmReDelay, txtb_EnvirTempLowProtect,
            txtb_EnvirTempLowProtectDelay, txtb_EnvirTempLowProtectRe, txtb_EnvirTempLowProtectReDelay, txtb_EquTemp,
            txtb_EqualCellDiffVoltHighProtect, txtb_EqualCellVoltHighProtect, txtb_EqualCellVoltLowProtect,
            txtb_EqualCloseDiffVolt, txtb_EqualEnableFlags, txtb_EqualTempHighProtect, txtb_ExternalControl,
            txtb_FSA, txtb_FSF, txtb_FSTDPV, txtb_FSTV, txtb_FactoryMode, txtb_FaultBox, txtb_ForceControl,
            txtb_ForceEquil, txtb_ForceEquilFlags, txtb_ForceMOS, txtb_ForcedDryContact1, txtb_ForcedDryContact2,
            txtb_FullChgCurr, txtb_FullChgVolt, txtb_HardwareVer, txtb_Hour, txtb_LEDTesting, txtb_LEDType,
            txtb_Line10Offset, txtb_Line11Offset, txtb_Line12Offset, txtb_Line13Offset, txtb_Line14Offset,
            txtb_Line15Offset, txtb_Line16Offset, txtb_Line1Offset, txtb_Line2Offset, txtb_Line3Offset,
            txtb_Line4Offset, txtb_Line5Offset, txtb_Line6Offset, txtb_Line7Offset, txtb_Line8Offset,
            txtb_Line9Offset, txtb_LowSOCAlm, txtb_LowSOCAlmDelay, txtb_LowSOCAlmRe, txtb_LowSOCAlmReDelay,
            txtb_MAXCellTemp, txtb_MAXCellTempNum, txtb_MAXCellVolt, txtb_MAXCellVoltNum, txtb_MAXChgCurrent,
            txtb_MAXDiffVolt, txtb_MAXDsgCurrent, txtb_MINCellTemp, txtb_MINCellTempNum, txtb_MINCellVolt,
            txtb_MINCellVoltNum, txtb_MOSStatu, txtb_ManualSleepTime, txtb_Minute, txtb_Month, txtb_MosTemp,
            txtb_NormalSleepTime, txtb_PCSType, txtb_ParallelAddre, txtb_ParallelChgState, txtb_PassWord,
            txtb_PowerTempHighAlarm, txtb_PowerTempHighAlarmDelay, txtb_PowerTempHighAlarmRe,
            txtb_PowerTempHighAlarmReDelay, txtb_PowerTempHighProtect, txtb_PowerTempHighProtectDelay,
            txtb_PowerTempHighProtectRe, txtb_PowerTempHighProtectReDelay, txtb_ProtecFunctionSwitch,
            txtb_ProtectBox, txtb_RCProtectionDelay, txtb_RTDSHCO, txtb_RTFSTDD, txtb_ReEeprom, txtb_RealCell9Volt,
            txtb_RealMAXCellVolt, txtb_ResTemp, txtb_ResetNum, txtb_RestingSleepDelayTime, txtb_SOC, txtb_SOH,
            txtb_SampleCurrent2, txtb_Second, txtb_ShortCircuitProtectionDelay, txtb_SleepingMode,
            txtb_SmallCurrentEnterNum, txtb_SmallCurrentValue, txtb_SoftwareVer, txtb_StaticSleepVolt,
            txtb_StorageTime, txtb_SysNominalTotalCapacity, txtb_SysReStart, txtb_SysRunningMode, txtb_SysSOC,
            txtb_SysTotalCapacity, txtb_SysTotalChgCapacity, txtb_SysTotalChgCapacity1, txtb_SysTotalDsgCapacity,
            txtb_SysTotalDsgCapacity1, txtb_Temp10Offset, txtb_Temp11Offset, txtb_Temp12Offset, txtb_Temp13Offset,
            txtb_Temp14Offset, txtb_Temp15Offset, txtb_Temp16Offset, txtb_Temp1Offset, txtb_Temp2Offset,
            txtb_Temp3Offset, txtb_Temp4Offset, txtb_Temp5Offset, txtb_Temp6Offset, txtb_Temp7Offset,
            txtb_Temp8Offset, txtb_Temp9Offset, txtb_TempNum, txtb_ThrottlingStatus, txtb_TotalOverVoltAlarm,
            txtb_TotalOverVoltAlarmDelay, txtb_TotalOverVoltAlarmRe, txtb_TotalOverVoltAlarmReDelay,
            txtb_TotalOverVoltPortect, txtb_TotalOverVoltPortectDelay, txtb_TotalOverVoltPortectRe,
            txtb_TotalOverVoltPortectReDelay, txtb_TotalUnderVoltAlarm, txtb_TotalUnderVoltAlarmDelay,
            txtb_TotalUnderVoltAlarmRe, txtb_TotalUnderVoltAlarmReDelay, txtb_TotalUnderVoltProtect,
            txtb_TotalUnderVoltProtectDelay, txtb_TotalUnderVoltProtectRe, txtb_TotalUnderVoltProtectReDelay,
            txtb_UndervoltSleepTime, txtb_Volt, txtb_Week, txtb_YJXLZYMX, txtb_Year;
        private System.Windows.Forms.Label lab_ALM, lab_HourMinuteSecond, lab_RUN, lab_Result, lab_YearMonthDayWeek,
            label_CYTERIAProt, label_ChgMos, label_DsgMOS, label_EffChg, label_EffDsg, label_PerChgMOS,
            label_RefrashTime, label_Status, lbl_DebugPassword, lbl_Progress;
        private System.Windows.Forms.ProgressBar ProgressBar_Refrash, ProgressBar_SOC, progressBar1;
        private System.Windows.Forms.RichTextBox RTB_help;
    }
}
