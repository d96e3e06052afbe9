/*
 * Drives a Windows Forms monitor for a battery management unit over Modbus RTU: the user picks a
 * serial port, baud rate and slave address, opens the port through one shared ModbusRTU instance,
 * and then reads holding-register blocks either once or on a repeating timer. Each read method
 * requests a fixed register range, checks that the reply has exactly two bytes per register,
 * decodes big-endian words into text boxes and indicator colours, and returns whether the reply
 * was usable. The two read paths chain these methods so that the first failed read ends the
 * sequence. Button captions double as state, so the open, start and stop handlers decide what to
 * do by comparing their text. A second timer refreshes the port list, but only while no port is
 * open.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;
using System.IO;
using System.Threading.Tasks;
using ModbusRTULib;

namespace ModbusTXandTx
{
    public partial class FemMain : Form

    {
        //其他
        HashSet<string> lastPorts = new HashSet<string>();
        /// <summary>
        /// Set when the port opens and cleared when it closes; the port-list timer skips its scan
        /// while this is true, so the list under an open connection stays fixed.
        /// </summary>
        bool isPortOpened = false;
        /// <summary>
        /// The one Modbus client that every read and command in this form goes through; connecting
        /// and disconnecting it is tied to the open/close button.
        /// </summary>
        ModbusRTU modbusRTU = new ModbusRTU();
        /// <summary>
        /// When true, each ReadTimer tick ends by calling SaveCurrentData, whether or not the reads
        /// in that tick succeeded.
        /// </summary>
        private bool isLogging = false;
        private string logFilePath = "";
        private Dictionary<string, string> activeLogFiles = new Dictionary<string, string>();
        private string currentPackId = "";
        private Dictionary<string, string> idLogPaths = new Dictionary<string, string>();
        private bool ctrlKeyPressed = false;
        /// <summary>
        /// Filled once in the constructor from DynamicPasswordGenerator and shown in
        /// lbl_DebugPassword; it is not recomputed while the form stays open.
        /// </summary>
        private string currentDailyPassword;

        public FemMain()
        {
            InitializeComponent();
            cmb_SerialPort.Items.AddRange(SerialPort.GetPortNames());
            // The list is rebuilt here so that a first port is preselected when one exists;
            // lastPorts is still empty, so the first refresh tick that sees any port rebuilds the
            // list once more.
            RefreshSerialPortList();
            cmb_BaudRate.SelectedIndex = 0;
            cmb_BMUSelect.SelectedIndex = 0;
            // Index 1 of the interval list is the default; GetSelectedInterval turns the text of
            // that item into milliseconds for ReadTimer.
            cmb_ReadIntervalTime.SelectedIndex = 1;
            // 初始化定时器间隔（2秒）
            ReadTimer.Interval = GetSelectedInterval();
            // Form1_Load is invoked directly here, so the Set buttons are disabled and the help
            // text is loaded before the tooltips and timers are set up.
            Form1_Load(this, null);
            InitToolTips();

            // The refresh timer runs for the form's whole lifetime and is stopped in
            // OnFormClosing.
            PortRefreshTimer.Tick += PortRefreshTimer_Tick;
            PortRefreshTimer.Start();


            // The open button still shows its closed-state caption at this point, so the read
            // buttons start locked until a connection succeeds.
            if (btn_OpenSerialPort.Text == "打开串口")
            {
                // 禁用所有按钮
                btnRead.Enabled = false;
                btn_Start.Enabled = false;

            }

            currentDailyPassword = DynamicPasswordGenerator.GenerateDailyPassword();
            lbl_DebugPassword.Text = currentDailyPassword;

            this.KeyPreview = true; // 让窗体优先接收按键事件
        }

        /// <summary>
        /// Locks the controls matched by the "Set" name part, then loads help.rtf from the
        /// instruction folder next to the executable into RTB_help. A missing file or a load error
        /// puts a message with the path or the exception text into the box instead of throwing.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

            DisableButtonsByNamePart("Set");

            string helpPath = Path.Combine(Application.StartupPath, "instruction", "help.rtf");
            try
            {


                if (File.Exists(helpPath))
                {
                    RTB_help.LoadFile(helpPath, RichTextBoxStreamType.RichText);
                }
                else
                {
                    RTB_help.Text = "说明文件未找到：" + helpPath;
                }
            }
            catch (Exception ex)
            {
                RTB_help.Text = "加载说明失败：" + ex.Message;
            }


        }

        /// <summary>
        /// Polls the system port names and rebuilds the combo only when the set differs from the
        /// last one seen. Because the comparison is between sets, order is ignored, so COM3,COM4
        /// and COM4,COM3 count as equal.
        /// </summary>
        private void PortRefreshTimer_Tick(object sender, EventArgs e)
        {
            if (isPortOpened) return; // 打开时不检测

            var current = new HashSet<string>(SerialPort.GetPortNames());
            if (!current.SetEquals(lastPorts))
            {
                // lastPorts is replaced before the rebuild so that the next tick compares against
                // this list.
                lastPorts = current;
                RefreshSerialPortList(); // 你封装好的带状态恢复的方法
            }
        }

        /// <summary>
        /// Rebuilds cmb_SerialPort from the current port names while keeping the user's choice. If
        /// the previously selected port still exists it stays selected; otherwise the first port is
        /// chosen; with no ports the text is blanked.
        /// </summary>
        private void RefreshSerialPortList()
        {
            // Captured before Clear, because clearing the items drops the selection.
            string previousPort = cmb_SerialPort.SelectedItem?.ToString();

            try
            {
                cmb_SerialPort.Items.Clear();
                string[] ports = SerialPort.GetPortNames();
                cmb_SerialPort.Items.AddRange(ports);

                if (ports.Length > 0)
                {
                    if (!string.IsNullOrEmpty(previousPort) && ports.Contains(previousPort))
                    {
                        cmb_SerialPort.SelectedItem = previousPort;
                    }
                    else
                    {
                        cmb_SerialPort.SelectedIndex = 0;
                    }
                }
                else
                {
                    // A blank text makes the open handler stop with its select-a-port prompt.
                    cmb_SerialPort.Text = "";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("获取串口列表失败：" + ex.Message);
            }
        }


        /// <summary>
        /// Base handling runs first, then the port-list timer stops and the Modbus connection is
        /// released; the null-conditional call tolerates a null client.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            PortRefreshTimer.Stop(); // 停止定时器
            //释放串口
            modbusRTU?.DisConnect();
        }

        /// <summary>
        /// Turns the selected interval item, read as whole seconds, into milliseconds, so an item
        /// "5" gives 5000. With nothing selected it falls back to 2000, and an item that is not an
        /// integer makes Convert.ToInt32 throw.
        /// </summary>
        private int GetSelectedInterval()
        {
            if (cmb_ReadIntervalTime.SelectedItem != null)
            {
                int seconds = Convert.ToInt32(cmb_ReadIntervalTime.SelectedItem.ToString());
                return seconds * 1000;
            }
            return 2000;
        }

        private void cmb_ReadIntervalTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change is copied straight into ReadTimer's interval.
            ReadTimer.Interval = GetSelectedInterval();
        }

        //获取当前选项
        private byte GetCurrentSlaveId()
        {
            // Maps the combo position to the Modbus slave address: index 0 is address 1 and index
            // 3 is address 4. With no selection (index -1) the result is 0.
            return (byte)(cmb_BMUSelect.SelectedIndex + 1);
        }

        /// <summary>
        /// 打开串口（并自动读取从站地址）
        /// </summary>
        private void btn_OpenSerialPort_Click(object sender, EventArgs e)
        {
            // Empty text means no port is available or chosen, so no connection is attempted.
            if (cmb_SerialPort.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("请选择串口！");
                return;
            }

            // The caption is the open/closed state: 打开串口 means closed and 关闭串口 means open.
            if (btn_OpenSerialPort.Text == "打开串口")
            {
                // Opens the chosen port with 8 data bits, no parity and one stop bit. The baud
                // rate comes from the combo text through int.Parse, which throws on text that is
                // not a number.
                bool isConnected = modbusRTU.Connect(
                    cmb_SerialPort.Text,
                    int.Parse(cmb_BaudRate.Text),
                    Parity.None,
                    8,
                    StopBits.One
                );

                if (isConnected)
                {
                    // On success the read buttons unlock and the port and baud selectors lock, so
                    // the settings can't change under a live connection.
                    btnRead.Enabled = true;
                    btn_Start.Enabled = true;
                    cmb_SerialPort.Enabled = false;
                    cmb_BaudRate.Enabled = false;
                    btn_OpenSerialPort.BackColor = Color.FromArgb(14, 218, 8);
                    btn_OpenSerialPort.Text = "关闭串口";
                    // Setting this flag also pauses the port-list polling in
                    // PortRefreshTimer_Tick.
                    isPortOpened = true;
                }
                else
                {
                    // The red colour shows while the modal message box is open; after the box
                    // closes, the client is disconnected and the button returns to its neutral
                    // colour.
                    btn_OpenSerialPort.BackColor = Color.FromArgb(189, 21, 39);
                    MessageBox.Show("串口打开失败！");
                    modbusRTU.DisConnect();
                    btn_OpenSerialPort.BackColor = Color.FromArgb(253, 253, 253);
                }
            }
            else if (btn_OpenSerialPort.Text == "关闭串口")
            {
                // Periodic reading stops with the port, as it does before an upgrade.
                if(btn_Start.Text == "停止读取") {btn_Start.PerformClick();}
                modbusRTU.DisConnect();
                btn_OpenSerialPort.BackColor = Color.FromArgb(253, 253, 253);
                // With no port open, read and start are locked again, as at start.
                btnRead.Enabled = false;
                btn_Start.Enabled = false;

                btn_OpenSerialPort.Text = "打开串口";
                cmb_SerialPort.Enabled = true;
                cmb_BaudRate.Enabled = true;
                isPortOpened = false;

                // 重新允许执行刷新串口
                lastPorts = new HashSet<string>(SerialPort.GetPortNames());
                // With lastPorts just resynced, the next polling tick sees no change and leaves
                // this fresh list alone.
                RefreshSerialPortList();
            }
        }


        /// <summary>
        /// Runs one pass of the basic reads in order (basic parameters, RTC time, cell voltages,
        /// temperatures, version and MOS status) and stops at the first read that returns false.
        /// Unlike the timer path, it does not read alarm, protection, ReadFaultInfo, force-MOS or
        /// LED data, and it shows no progress or status.
        /// </summary>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // The button is disabled for the pass and re-enabled in finally, so an exception from
            // a read still leaves it usable.
            btnRead.Enabled = false;
            try
            {
                if (ReadBasicPara())
                {
                    // Each 50 ms pause blocks the calling thread between requests, so a full pass
                    // holds the form for at least 250 ms plus the time of the Modbus replies.
                    Task.Delay(50).Wait();
                    if (ReadRTCTime())                                      //读取RTC时间
                    {
                        Task.Delay(50).Wait();
                        if (ReadCellVolt())                                 //读取单体电压
                        {
                            Task.Delay(50).Wait();
                            if (ReadCellTemp())                             //读取模组温度
                            {
                                Task.Delay(50).Wait();
                                if (ReadVersion())                          //读取版本
                                {
                                    Task.Delay(50).Wait();
                                    if (ReadMOSStatusAnd())                 //读取MOS状态 
                                    {
                                    }
                                }

                            }

                        }
                    }
                    
                }
            }
            finally
            {
                btnRead.Enabled = true;
            }

        }

        /// <summary>
        /// Sets the progress bar and the status label together. The value is clamped to the bar's
        /// range, so on a 0–100 bar a value of 120 shows 100 and -5 shows 0. Without a colour
        /// argument the bar's ForeColor goes back to DarkGreen; the failure paths pass Orange.
        /// </summary>
        private void UpdateProgressBar(int value, string message, Color? color = null)
        {
            // Returns quietly if either control is null.
            if (ProgressBar_Refrash == null || label_Status == null)
                return;

            ProgressBar_Refrash.Value = Math.Max(ProgressBar_Refrash.Minimum,
                                   Math.Min(value, ProgressBar_Refrash.Maximum));
            label_Status.Text = message;
            ProgressBar_Refrash.ForeColor = color ?? Color.DarkGreen;
        }

        /// <summary>
        /// One timed poll: the same reads as btnRead_Click, followed by alarm, protection and
        /// ReadFaultInfo data, forced MOS status and LED status. Each success moves the bar up (10,
        /// 20, … 60, 70, 85, 100). The first failure ends the chain with an orange bar and a
        /// message naming the step. Logging, when enabled, happens after the chain whatever its
        /// outcome.
        /// </summary>
        private void ReadTimer_Tick(object sender, EventArgs e)
        {

            UpdateProgressBar(0, "开始执行...");
            label_Status.Text = "开始执行...";

            // 实时更新时间
            this.Invoke((MethodInvoker)(() =>
            {
                // The time is stamped at the start of the tick, before any read, so it marks when
                // the poll began rather than when it finished.
                label_RefrashTime.Text = DateTime.Now.ToString("yyyy年MM月dd日-HH：mm：ss");
            }));
            if (ReadBasicPara())
            {
                UpdateProgressBar(10, "读取基础参数完成");
                label_Status.Text = "读取基础参数完成";
                Task.Delay(50).Wait();
                if (ReadRTCTime())                                      //读取RTC时间
                {
                    UpdateProgressBar(20, "读取RTC时间完成");
                    label_Status.Text = "读取RTC时间完成";
                    Task.Delay(50).Wait();
                    if (ReadCellVolt())                                 //读取单体电压
                    {
                        UpdateProgressBar(30, "读取单体电压完成");
                        label_Status.Text = "读取单体电压完成";
                        Task.Delay(50).Wait();
                        if (ReadCellTemp())                             //读取模块温度
                        {
                            UpdateProgressBar(40, "读取温度完成");
                            label_Status.Text = "读取温度完成";
                            Task.Delay(50).Wait();
                            if (ReadVersion())                          //读取版本号
                            {
                                UpdateProgressBar(50, "读取版本号完成");
                                label_Status.Text = "读取版本号完成";
                                Task.Delay(50).Wait();
                                if (ReadMOSStatusAnd())                 //读取MOS状态 
                                {
                                    UpdateProgressBar(60, "MOS状态读取完成");
                                    label_Status.Text = "MOS状态读取完成";

                                    // The three status reads are made one after another without
                                    // short-circuiting, so all three run even when an earlier one
                                    // fails, and each outcome can be reported.
                                    bool alarmOk = ReadAlarmInfo();
                                    bool protectOk = ReadProtectInfo();
                                    bool faultOk = ReadFaultInfo();
                                    // This pause comes after all three status reads rather than
                                    // between them, so those three requests go out back to back.
                                    Task.Delay(50).Wait();
                                    if (alarmOk && protectOk && faultOk)
                                    {
                                        UpdateProgressBar(70, "所有状态读取完成");
                                        label_Status.Text = "所有状态读取完成";
                                        Task.Delay(50).Wait();
                                        if (ReadForceMOSStatus())//读取强制MOS状态
                                        {
                                            UpdateProgressBar(85, "强制MOS状态读取完成");
                                            label_Status.Text = "强制MOS状态读取完成";
                                            Task.Delay(50).Wait();
                                            if (ReadLEDStatus())                //读取LED状态
                                            {
                                                // Only this branch reaches 100 without the orange
                                                // colour.
                                                UpdateProgressBar(100, "读取LED状态完成");
                                                label_Status.Text = "读取LED状态完成";
                                            }
                                            else
                                            {
                                                UpdateProgressBar(100, "读取LED状态失败",Color.Orange);
                                                label_Status.Text = "读取LED状态失败";
                                            }
                                        }
                                        else
                                        {
                                            UpdateProgressBar(100, "强制MOS状态读取失败", Color.Orange);
                                            label_Status.Text = "强制MOS状态读取失败";
                                        }


                                        
                                    }
                                    else
                                    {
                                        // Each failed kind is listed in order: if alarm and
                                        // ReadFaultInfo fail but protection succeeds, the text is
                                        // "告警 故障 读取失败".
                                        string failReason = "";
                                        if (!alarmOk) failReason += "告警 ";
                                        if (!protectOk) failReason += "保护 ";
                                        if (!faultOk) failReason += "故障 ";
                                        UpdateProgressBar(100, failReason + "读取失败", Color.Orange);
                                        label_Status.Text = failReason + "读取失败";
                                    }
                                }
                                else
                                {
                                    UpdateProgressBar(100, "MOS状态读取失败", Color.Orange);
                                    label_Status.Text = "MOS状态读取失败";
                                }
                            }
                            else
                            {
                                // Failure values are fixed per step and do not follow the success
                                // scale: a version failure sets 90 and a temperature failure sets
                                // 80.
                                UpdateProgressBar(90, "版本号读取失败", Color.Orange);
                                label_Status.Text = "版本号读取失败";
                            }

                        }
                        else
                        {
                            UpdateProgressBar(80, "温度读取失败", Color.Orange);
                            label_Status.Text = "温度读取失败";
                        }
                    }
                    else
                    {
                        UpdateProgressBar(60, "单体电压读取失败", Color.Orange);
                        label_Status.Text = "单体电压读取失败";
                    }

                }
                else
                {
                    UpdateProgressBar(40, "RTC时间读取失败", Color.Orange);
                    label_Status.Text = "RTC时间读取失败";
                }
            }
            else
            {
                UpdateProgressBar(20, "基础参数读取失败", Color.Orange);
                label_Status.Text = "基础参数读取失败";
            }

            if (isLogging)
            {
                SaveCurrentData(); // 每次 ReadTimer 周期保存 CSV
            }
        }

        /// <summary>
        /// Starts or stops ReadTimer and uses the caption as the running flag; the open handler
        /// clicks this button to stop polling when the port closes.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            if (btn_Start.Text == "开始读取")
            {
                ReadTimer.Start();                          //启动计时器
                btn_Start.Text = "停止读取";
            }
            else
            {
                ReadTimer.Stop();                           //关闭计时器
                btn_Start.Text = "开始读取";
            }
        }

        /// <summary>
        /// 读取版本信息
        /// </summary>
        private bool ReadVersion()
        {
            // Reads 9 registers from 0x2189. A valid reply is exactly 18 bytes, with register n
            // big-endian at bytes 2n and 2n+1.
            byte[] receivedData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2189, 9);

            if (receivedData != null && receivedData.Length == 9 * 2)
            {
                // 拼接显示软件版本：按4位
                txtb_SoftwareVer.Text =$"{(short)((receivedData[0] << 8) | receivedData[1])}" + "." +
                                  $"{(short)((receivedData[2] << 8) | receivedData[3])}" + "." +
                                  $"{(short)((receivedData[4] << 8) | receivedData[5])}" + "." +
                                  $"{(short)((receivedData[6] << 8) | receivedData[7])}";

                // 拼接显示硬件版本：按2位
                txtb_HardwareVer.Text = $"{(short)((receivedData[8] << 8) | receivedData[9])}" + "."+
                                        $"{(short)((receivedData[10] << 8) | receivedData[11])}" ;

                // 拼接显示Boot版本，按4位
                txtb_BootVer.Text = $"{(short)((receivedData[12] << 8) | receivedData[13])}" + "." +
                                    $"{(short)((receivedData[14] << 8) | receivedData[15])}" + "." +
                                    $"{receivedData[16]}" + "." +
                                    $"{receivedData[17]}";

                return true;

            }
            else
            {
                return false;
            }
        }

        // 解析电流,单位0.1A;
        private double ParseCurrent(byte[] data, int startIndex = 2)
        {
            // Decodes a signed big-endian word scaled by 0.1: raw 0x0064 is 10.0 A, and raw 0xFFF6
            // is -10, giving -1.0 A. The default start index 2 is where total current sits in the
            // basic-parameter block.
            short current = (short)((data[startIndex] << 8) | data[startIndex + 1]);
            return current / 10.0; // 转换为安培
        }

        // 解析温度,单位0.1摄氏度;
        private double LowTemp(byte[] data, int startIndex = 0)
        {
            // Same signed 0.1-step decoding as ParseCurrent, so raw 0x00FA reads as 25.0. It needs
            // two bytes from startIndex, which the caller's length check provides.
            short Lowtemperature = (short)((data[startIndex] << 8) | data[startIndex + 1]);
            return Lowtemperature / 10.0; // 转换为摄氏度
        }

        /// <summary>
        /// Reads the 40-register block at 0x2100 and fills the summary panel. A reply of any length
        /// other than 80 bytes returns false and leaves every box unchanged. The byte index is
        /// twice the register offset, so data[64..65] is register 0x2120.
        /// </summary>
        private bool ReadBasicPara()
        {
            byte[] receivedData = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2100, 40);
            if (receivedData != null && receivedData.Length == 40 * 2)

            {
                // 电压
                short totalVoltageRaw = (short)((receivedData[0] << 8) | receivedData[1]);
                // Signed, in 0.1 steps: raw 532 shows as 53.2.
                double realVoltage = totalVoltageRaw / 10.0;
                txtb_Volt.Text = (realVoltage).ToString("F1");// 保留1位小数;

                // 电流
                double zongCurrent = ParseCurrent(receivedData, 2);
                // Only this box and the SOC bar are set through Invoke; the other boxes in this
                // method are set directly on the calling thread.
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_Current.Text = zongCurrent.ToString("F1");
                }));
                // 充电放电指示
                int chargeIndicator = receivedData[4] * 256 + receivedData[5];
                // Values 0, 1 and 2 set the text and the label_EffChg/label_EffDsg colours. Any
                // other value shows NULL and leaves both label colours as they were.
                switch (chargeIndicator)
                {
                    case 0:
                        txtb_ChgDsgIndicate.Text = "静置";
                        this.label_EffChg.BackColor = Color.Transparent;
                        this.label_EffDsg.BackColor = Color.Transparent;
                        break;
                    case 1:
                        txtb_ChgDsgIndicate.Text = "放电";
                        this.label_EffDsg.BackColor = Color.Green;
                        this.label_EffChg.BackColor = Color.Transparent;
                        break;
                    case 2:
                        txtb_ChgDsgIndicate.Text = "充电";
                        this.label_EffChg.BackColor = Color.Green;
                        this.label_EffDsg.BackColor = Color.Transparent;
                        break;
                    default:
                        txtb_ChgDsgIndicate.Text = "NULL";
                        break;
                }

                // SOC
                double actualSOC = (receivedData[6] * 256 + receivedData[7]) / 10.0;
                // SOC is unsigned in 0.1 steps: raw 876 shows 87.6, and the bar gets 87 because
                // the int cast truncates.
                txtb_SOC.Text = actualSOC.ToString("F1"); ;
                // 检查 SOC 是否在有效范围内（0-100）
                if (actualSOC >= 0 && actualSOC <= 100)
                {
                    // Out-of-range values such as 100.5 still appear in the text box but leave the
                    // bar at its previous value, since setting ProgressBar.Value outside the bar's
                    // range would throw.
                    Invoke((MethodInvoker)(() =>
                    {
                        ProgressBar_SOC.Value = (int)actualSOC;
                    }));
                }

                // SOH
                double actualSOH = (receivedData[8] * 256 + receivedData[9]) * 0.1;
                txtb_SOH.Text = actualSOH.ToString("F1");

                // 最高/最低单体电压
                txtb_MAXCellVoltNum.Text = (receivedData[10] * 256 + receivedData[11]).ToString();
                // Cell numbers and the max/min cell voltages are shown as raw unsigned integers
                // with no scaling.
                txtb_MAXCellVolt.Text = (receivedData[12] * 256 + receivedData[13]).ToString();
                txtb_MINCellVoltNum.Text = (receivedData[14] * 256 + receivedData[15]).ToString();
                txtb_MINCellVolt.Text = (receivedData[16] * 256 + receivedData[17]).ToString();

                // 最高/最低单体温度
                txtb_MAXCellTempNum.Text = (receivedData[18] * 256 + receivedData[19]).ToString();
                // Every temperature here, like total voltage and current, is signed through
                // LowTemp: a raw 0xFF9C shows as -10.0.
                double actualMaxTemp = LowTemp(receivedData, 20);
                txtb_MAXCellTemp.Text = actualMaxTemp.ToString("F1");

                txtb_MINCellTempNum.Text = (receivedData[22] * 256 + receivedData[23]).ToString();
                double actualMinTemp = LowTemp(receivedData, 24);
                txtb_MINCellTemp.Text = actualMinTemp.ToString("F1");

                // 复位次数
                txtb_ResetNum.Text = (receivedData[26] * 256 + receivedData[27]).ToString();

                // Mos管温度
                double mosTemp = LowTemp(receivedData, 28);
                txtb_MosTemp.Text = mosTemp.ToString("F1");

                double envTemp = LowTemp(receivedData, 30);
                txtb_EnvTemp.Text = envTemp.ToString("F1");

                double equTemp = LowTemp(receivedData, 32);
                txtb_EquTemp.Text = equTemp.ToString("F1");

                txtb_FSA.Text = (receivedData[34] * 256 + receivedData[35]).ToString();

                // Unsigned, unlike the signed total current, so raw 0xFFF6 shows 6552.6 here.
                double SampleCurrent = (receivedData[36] * 256 + receivedData[37]) * 0.1;
                txtb_SampleCurrent2.Text = SampleCurrent.ToString("F1");                


                // Register offsets 19, 21–22 and 24–31 (bytes 38–39, 42–45 and 48–63) are read but
                // not displayed; average voltage is offset 20 and the maximum difference is offset
                // 23.
                txtb_AveVolt.Text = (receivedData[40] * 256 + receivedData[41]).ToString();
                txtb_MAXDiffVolt.Text = (receivedData[46] * 256 + receivedData[47]).ToString();

                // Both maximum currents are unsigned in 0.1 steps, so raw 1000 shows 100.0.
                double MAXChgCurrent = (receivedData[64] * 256 + receivedData[65]) * 0.1;
                txtb_MAXChgCurrent.Text = MAXChgCurrent.ToString("F1");

                double MAXDsgCurrent = (receivedData[66] * 256 + receivedData[67]) * 0.1;
                txtb_MAXDsgCurrent.Text = MAXDsgCurrent.ToString("F1");

                txtb_FSF.Text = (receivedData[68] * 256 + receivedData[69]).ToString();
                txtb_FSTV.Text = (receivedData[70] * 256 + receivedData[71]).ToString();
                txtb_RealCell9Volt.Text = (receivedData[72] * 256 + receivedData[73]).ToString();
                double ResTemp  = LowTemp(receivedData, 74);
                txtb_ResTemp.Text = ResTemp.ToString("F1");
                txtb_RealMAXCellVolt.Text = (receivedData[76] * 256 + receivedData[77]).ToString();

                // The displayed SOC is the last register of the block (offset 39); unlike the SOC
                // above, it does not drive the bar.
                double Disp_SOC = (receivedData[78] * 256 + receivedData[79]) * 0.1;
                txtb_DisplaySOC.Text = Disp_SOC.ToString("F1");

                return true;
                 
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取单体电压
        /// </summary>
        private bool ReadCellVolt()
        {
            // Reads 16 registers from 0x2800, one per cell, and shows each raw value unscaled.
            // Cell 1 is cast to short and so is signed (0xFFFF shows -1), while cells 2–16 are
            // unsigned (0xFFFF shows 65535).
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2800, 16);
            if (data != null && data.Length == 16 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_Cell1Volt.Text = ((short)((data[0] << 8) | data[1])).ToString();
                    txtb_Cell2Volt.Text = (data[2] * 256 + data[3]).ToString();
                    txtb_Cell3Volt.Text = (data[4] * 256 + data[5]).ToString();
                    txtb_Cell4Volt.Text = (data[6] * 256 + data[7]).ToString();
                    txtb_Cell5Volt.Text = (data[8] * 256 + data[9]).ToString();
                    txtb_Cell6Volt.Text = (data[10] * 256 + data[11]).ToString();
                    txtb_Cell7Volt.Text = (data[12] * 256 + data[13]).ToString();
                    txtb_Cell8Volt.Text = (data[14] * 256 + data[15]).ToString();

                    txtb_Cell9Volt.Text = (data[16] * 256 + data[17]).ToString();
                    txtb_Cell10Volt.Text = (data[18] * 256 + data[19]).ToString();
                    txtb_Cell11Volt.Text = (data[20] * 256 + data[21]).ToString();
                    txtb_Cell12Volt.Text = (data[22] * 256 + data[23]).ToString();
                    txtb_Cell13Volt.Text = (data[24] * 256 + data[25]).ToString();
                    txtb_Cell14Volt.Text = (data[26] * 256 + data[27]).ToString();
                    txtb_Cell15Volt.Text = (data[28] * 256 + data[29]).ToString();
                    txtb_Cell16Volt.Text = (data[30] * 256 + data[31]).ToString();
                }));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 读取温度（16位）
        /// </summary>
        private bool ReadCellTemp()
        {
            // Eight signed temperature registers from 0x2C00 in 0.1 °C; a raw 253 shows as "25.3",
            // a raw 0xFFCC as "-5.2".
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2C00, 8);
            if (data != null && data.Length == 8 * 2)
            {
                // All eight boxes are set in one Invoke call after the length check, so a short
                // reply changes none of them.
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_Cell1Temp.Text = ((short)((data[0] << 8) | data[1]) / 10.0).ToString("F1");
                    txtb_Cell2Temp.Text = ((short)((data[2] << 8) | data[3]) / 10.0).ToString("F1");
                    txtb_Cell3Temp.Text = ((short)((data[4] << 8) | data[5]) / 10.0).ToString("F1");
                    txtb_Cell4Temp.Text = ((short)((data[6] << 8) | data[7]) / 10.0).ToString("F1");
                    txtb_Cell5Temp.Text = ((short)((data[8] << 8) | data[9]) / 10.0).ToString("F1");
                    txtb_Cell6Temp.Text = ((short)((data[10] << 8) | data[11]) / 10.0).ToString("F1");
                    txtb_Cell7Temp.Text = ((short)((data[12] << 8) | data[13]) / 10.0).ToString("F1");
                    txtb_Cell8Temp.Text = ((short)((data[14] << 8) | data[15]) / 10.0).ToString("F1");
                }));
                return true;
            }
            else
            {
                return false;
            }
        }

        //读取RTC时间
        private bool ReadRTCTime()
        {
            // Reads 7 registers from 0x20E8 that feed, in order, the year, month, day and week
            // parts of the first label and the hour, minute and second parts of the second.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20E8, 7);
            if (data != null && data.Length == 7*2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    // Each part is zero-padded by D2 or D4, so month 3 gives "03" and a year of 25
                    // gives "0025". The year's high byte goes through a short cast before the low
                    // byte is added, so a high byte of 0x80 or above gives a negative year.
                    lab_YearMonthDayWeek.Text = ((short)(data[0] << 8) + data[1]).ToString("D4") + "年" +
                                   (data[2] * 256 + data[3]).ToString("D2") + "月" +
                                   (data[4] * 256 + data[5]).ToString("D2") + "日-周" +
                                   (data[6] * 256 + data[7]).ToString("D2");

                    lab_HourMinuteSecond.Text = (data[8] * 256 + data[9]).ToString("D2") + "：" +
                                                (data[10] * 256 + data[11]).ToString("D2") + "：" +
                                                (data[12] * 256 + data[13]).ToString("D2");
                }));
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// Reads 40 registers from 0x2000 but uses only two bytes: the low byte of register 1 for
        /// the MOS labels and the low byte of register 39 for label_CYTERIAProt.
        /// </summary>
        private bool ReadMOSStatusAnd()
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2000, 40);
            if (data != null && data.Length == 40 * 2)
            {
                byte chargeDischargeStatus = data[3];
                // Bit 0 is charge, bit 1 discharge and bit 2 precharge: a status byte of 0x05
                // lights the charge and precharge labels and clears the discharge one.
                bool isChargeOn = (chargeDischargeStatus & 0x01) != 0;
                bool isDischargeOn = (chargeDischargeStatus & 0x02) != 0;
                bool isPrechargeOn = (chargeDischargeStatus & 0x04) != 0;


                this.Invoke((MethodInvoker)(() =>
                {
                    label_ChgMos.BackColor = isChargeOn ? Color.Green : Color.Transparent;
                    label_DsgMOS.BackColor = isDischargeOn ? Color.Green : Color.Transparent;
                    label_PerChgMOS.BackColor = isPrechargeOn ? Color.Green : Color.Transparent;
                }));

                byte cyteriaStatus = data[79];

                this.Invoke((MethodInvoker)(() =>
                {
                    // Only 0x01 turns the text green; 0x03 and every other value give black.
                    label_CYTERIAProt.ForeColor =
                        cyteriaStatus == 0x03 ? Color.Black :
                        cyteriaStatus == 0x01 ? Color.Green : Color.Black;
                }));

                return true;
            }
            else
            {
                return false;
            }
        }

        private bool ReadForceMOSStatus()
        {
            // Reads register 0x205F and looks only at its low byte. Any nonzero low byte marks
            // btn_ForceStatus green, zero clears it, and the high byte is ignored.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x205F, 1);
            if (data != null && data.Length == 1*2)
            {
                byte ForceWord = data[1];
                if(ForceWord != 0)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.btn_ForceStatus.BackColor = Color.Green;
                    }));
                }
                else
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        this.btn_ForceStatus.BackColor = Color.Transparent;
                    }));
                }
            }
            // A failed read returns false, so the timer chain reports it and skips the LED read.
            return data != null && data.Length == 1*2;

        }
        /// <summary>
        /// 读取BMS的LED状态
        /// </summary>
        private bool ReadLEDStatus()
        {
            // The low byte of register 0x2003 selects the LEDs: 1 lights RUN green, 2 lights ALM
            // red, and any other value clears both. A failed read leaves the last colours shown.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2003, 1);
            if (data != null && data.Length == 1 * 2)
            {
                byte status = data[1];
                if (status == 0x01)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        lab_RUN.BackColor = Color.FromArgb(0, 255, 1);
                        lab_ALM.BackColor = Color.Transparent;
                    }));
                }
                else if (status == 0x02)
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        lab_RUN.BackColor = Color.Transparent;
                        lab_ALM.BackColor = Color.Red;
                    }));
                }
                else
                {
                    this.Invoke((MethodInvoker)(() =>
                    {
                        lab_RUN.BackColor = Color.Transparent;
                        lab_ALM.BackColor = Color.Transparent;
                    }));
                }
            }
            // Like the force read, this reports whether the read succeeded.
            return data != null && data.Length == 1 * 2;
        }

        /// <summary>
        /// 清空按键
        /// </summary>
        private void btn_Clear_Click(object sender, EventArgs e)
        {
            // Only the boxes listed here are blanked; others, such as the version boxes, keep
            // their last values until a later read replaces them.
            txtb_Cell1Volt.Text = "";
            txtb_Cell2Volt.Text = "";
            txtb_Cell3Volt.Text = "";
            txtb_Cell4Volt.Text = "";
            txtb_Cell5Volt.Text = "";
            txtb_Cell6Volt.Text = "";
            txtb_Cell7Volt.Text = "";
            txtb_Cell8Volt.Text = "";
            txtb_Cell9Volt.Text = "";
            txtb_Cell10Volt.Text = "";
            txtb_Cell11Volt.Text = "";
            txtb_Cell12Volt.Text = "";
            txtb_Cell13Volt.Text = "";
            txtb_Cell14Volt.Text = "";
            txtb_Cell15Volt.Text = "";
            txtb_Cell16Volt.Text = "";
            txtb_AveVolt.Text = "";
            txtb_MAXCellTemp.Text = "";
            txtb_MINCellTemp.Text = "";
            txtb_MAXCellVolt.Text = "";
            txtb_MINCellVolt.Text = "";
            txtb_MAXCellTempNum.Text = "";
            txtb_MINCellTempNum.Text = "";
            txtb_MAXCellVoltNum.Text = "";
            txtb_MINCellVoltNum.Text = "";
            txtb_SOC.Text = "";
            txtb_DisplaySOC.Text = "";
            txtb_SOH.Text = "";
            txtb_Current.Text = "";
            txtb_Volt.Text = "";
            txtb_ResetNum.Text = "";
            txtb_Cell1Temp.Text = "";
        }

        /// <summary>
        /// 重启bms命令
        /// </summary>
        private void btn_BMSRestart_Click(object sender, EventArgs e)
        {
            // A fixed byte sequence sent through SendCustomCommand rather than as a register
            // write; only its boolean result decides which message box appears.
            byte[] sendCmd = new byte[] { 0x30, 0x78, 0x31, 0x33, 0x30, 0x30, 0x20, 0x72, 0x65, 0x73, 0x65, 0x74 };
            if (modbusRTU.SendCustomCommand(sendCmd))
            {
                System.Windows.Forms.MessageBox.Show("已重启！");
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("重启失败！");
            }
        }

        /// <summary>
        /// 读超出设定静置负载mA(为0，则表示禁止) 
        /// </summary>  
        private void btnRead_StaticSleepVolt_Click(object sender, EventArgs e)
        {
            // Reads one register and shows it as a signed 16-bit value, so 0xFFFF shows -1. A
            // failed or short reply changes nothing and shows no message; the handlers below
            // follow the same pattern with other addresses.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20F1, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_StaticSleepVolt.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 读静置延时关机时间（S）
        /// </summary>
        private void btnRead_RestingSleepDelayTime_Click(object sender, EventArgs e)
        {
            // Register 0x20F8; the three handlers after this one read the neighbouring registers
            // 0x20F9, 0x20FA and 0x20FB.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20F8, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_RestingSleepDelayTime.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 读正常脱离等待时间（S）
        /// </summary>
        private void btnRead_NormalSleepTime_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20F9, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_NormalSleepTime.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }

        /// <summary>
        /// 读欠压脱离等待时间（S）
        /// </summary>
        private void btnRead_UndervoltSleepTime_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20FA, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_UndervoltSleepTime.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }
        /// <summary>
        /// 读下发强制睡眠标志位设定
        /// </summary>
        private void btnRead_ManualSleepTime_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20FB, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_ManualSleepTime.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }

        private void btnRead_SleepingMode_Click(object sender, EventArgs e)
        {
            // The sleeping and awake modes are the adjacent registers 0x21B4 and 0x21B5, apart
            // from the timing registers near 0x20F8.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x21B4, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_SleepingMode.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }

        private void btnRead_AwakMode_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x21B5, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_AwakMode.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }

        private void btnRead_DynaEqualOpenVolt_Click(object sender, EventArgs e)
        {
            // The two DynaEqual values are registers 0x20D9 and 0x20DA, each shown raw and signed
            // like the other single-register reads.
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20D9, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_DynaEqualOpenVolt.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }

        private void btnRead_DynaEqualOpenDiffVolt_Click(object sender, EventArgs e)
        {
            byte[] data = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x20DA, 1);
            if (data != null && data.Length == 1 * 2)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    txtb_DynaEqualOpenDiffVolt.Text = ((short)(data[0] << 8 | data[1])).ToString();
                }));
            }
        }
    }
}
