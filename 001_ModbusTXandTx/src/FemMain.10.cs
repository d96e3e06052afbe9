/*
 * Extends the main form with register-write buttons, per-pack CSV logging, text-box parsing
 * helpers and a one-click batch write of the master configuration. Six small handlers each pass a
 * text box, a register address, a range predicate and a scale factor to WriteModbusAlarmProt.
 * btn_SaveLog_Click flips isLogging and then calls StartLogging or StopLogging. These share
 * logFilePath, currentPackId and the idLogPaths and activeLogFiles maps keyed by pack name. While
 * logging, a BMU selection change repoints logFilePath, and SaveCurrentData appends the on-screen
 * values to that file. The batch handler checks its fields, all but one through
 * GetUshortFromTextBox, before sending 21 block writes.
 */
namespace ModbusTXandTx
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    public partial class FemMain : Form
    {
        /// <summary>
        /// Sends the value in txtb_DsgOCProtect2Delay to register 0x2636 through
        /// WriteModbusAlarmProt. The handler below targets the next register, 0x2637, with the same
        /// range and scale.
        /// </summary>
        private void btnSet_DsgOCProtect2Delay_Click
            (object sender
            , EventArgs e
            )
        {
            // The lambda accepts 0 through 5000 inclusive, so 5000 passes while 5001 or -1 fail.
            // The last argument, 1, is the scale factor handed over with it.
            WriteModbusAlarmProt
                ( txtb_DsgOCProtect2Delay
                , 0x2636
                , ( data
                  ) =>
                       data >= 0
                    && data <= 5000
                , 1
                );
        }
        /// <summary>
        /// Same shape as the 0x2636 handler, but it writes txtb_DsgOCProtect2ReDelay to register
        /// 0x2637.
        /// </summary>
        private void btnSet_DsgOCProtect2ReDelay_Click
            (object sender
            , EventArgs e
            )
        {
            WriteModbusAlarmProt
                ( txtb_DsgOCProtect2ReDelay
                , 0x2637
                , ( data
                  ) =>
                       data >= 0
                    && data <= 5000
                , 1
                );
        }
        /// <summary>
        /// Writes txtb_LowSOCAlm to register 0x2A20. Unlike the delay handlers, it passes a scale
        /// of 10.0 together with a range of 0 to 1000.
        /// </summary>
        private void btnSet_LowSOCAlm_Click
            (object sender
            , EventArgs e
            )
        {
            // The range predicate and the 10.0 scale match the 0x2A21 handler below, so both
            // levels are bounded the same way.
            WriteModbusAlarmProt
                ( txtb_LowSOCAlm
                , 0x2A20
                , ( data
                  ) =>
                       data >= 0
                    && data <= 1000
                , 10.0
                );
        }
        /// <summary>
        /// Writes txtb_LowSOCAlmRe to register 0x2A21 with the same 0 to 1000 range and 10.0 scale
        /// as 0x2A20.
        /// </summary>
        private void btnSet_LowSOCAlmRe_Click
            (object sender
            , EventArgs e
            )
        {
            WriteModbusAlarmProt
                ( txtb_LowSOCAlmRe
                , 0x2A21
                , ( data
                  ) =>
                       data >= 0
                    && data <= 1000
                , 10.0
                );
        }
        /// <summary>
        /// Writes txtb_LowSOCAlmDelay to register 0x2A22. This one uses scale 1 with a 0 to 1000
        /// range, not the 0 to 5000 range of the 0x263x delays.
        /// </summary>
        private void btnSet_LowSOCAlmDelay_Click
            (object sender
            , EventArgs e
            )
        {
            WriteModbusAlarmProt
                ( txtb_LowSOCAlmDelay
                , 0x2A22
                , ( data
                  ) =>
                       data >= 0
                    && data <= 1000
                , 1
                );
        }
        /// <summary>
        /// Writes txtb_LowSOCAlmReDelay to register 0x2A23 with the same range and scale as 0x2A22.
        /// </summary>
        private void btnSet_LowSOCAlmReDelay_Click
            (object sender
            , EventArgs e
            )
        {
            WriteModbusAlarmProt
                ( txtb_LowSOCAlmReDelay
                , 0x2A23
                , ( data
                  ) =>
                       data >= 0
                    && data <= 1000
                , 1
                );
        }
        /// <summary>
        /// Acts only while logging. It re-derives the pack name from the new selection and points
        /// logFilePath at that pack's file, so later rows from SaveCurrentData land in the file of
        /// whichever pack is selected.
        /// </summary>
        private void cmb_BMUSelect_SelectedIndexChanged
            (object sender
            , EventArgs e
            )
        {
            // When not logging, a selection change leaves the log state alone; StartLogging reads
            // the selection itself when logging begins.
            if(!isLogging) return;
            // Assigns the field, not a local, turning an item such as "ID2" into "PACK2". A null
            // SelectedItem would throw here, and this handler has no catch.
            currentPackId = cmb_BMUSelect.SelectedItem
                .ToString()
                .Replace( "ID"
                        , "PACK"
                        );
            // The ternary calls StartNewLogForCurrentID only when the pack has no entry. A pack
            // seen earlier in this session resumes its existing file, while a new pack gets a
            // fresh timestamped file with a header.
            logFilePath = activeLogFiles.ContainsKey(currentPackId)
                ? activeLogFiles[currentPackId]
                : StartNewLogForCurrentID();

        }
        /// <summary>
        /// Opens or resumes the CSV file for the pack chosen in cmb_BMUSelect and makes it the
        /// target of SaveCurrentData by setting logFilePath. Any failure, such as an empty
        /// selection or a directory that cannot be created, is shown to the user and turns
        /// isLogging back off.
        /// </summary>
        private void StartLogging()
        {
            try
            {
                // This local shadows the currentPackId field, so the field keeps its previous
                // value. Only the dictionaries and logFilePath are updated here.
                string currentPackId = cmb_BMUSelect.SelectedItem
                    .ToString()
                    .Replace( "ID"
                            , "PACK"
                            );
                // Each pack gets its own folder under the startup directory, for example <startup
                // folder>\SaveLog\PACK2.
                string logDir = Path.Combine
                    ( Application.StartupPath
                    , "SaveLog"
                    , currentPackId
                    );
                if(!Directory.Exists(logDir))
                {
                    // CreateDirectory also creates any missing parent, such as SaveLog itself on
                    // first use.
                    Directory.CreateDirectory(logDir);
                }
                // A pack that already has a path in idLogPaths reuses that path and gets no new
                // header. StopLogging empties this map, so entries last only for one session.
                if
                    (!idLogPaths.ContainsKey
                         (currentPackId
                     ))
                {
                    // The time part uses hyphens because colons are not allowed in Windows file
                    // names. Two starts for the same pack within one second would produce the same
                    // name.
                    string logFile
                        = $"{DateTime.Now:yyyy-MM-dd HH-mm-ss}_{currentPackId}_Log.csv";
                    idLogPaths[currentPackId]
                        = Path.Combine
                            ( logDir
                            , logFile
                            );
                    // WriteAllText replaces any existing file of that name. With Encoding.UTF8 it
                    // writes a byte-order mark before the header, marking the file as UTF-8 for
                    // readers that check for one.
                    File
                        .WriteAllText
                            ( idLogPaths
                                  [currentPackId
                                ]
                            , GetCsvHeader
                                  (),
                              Encoding.UTF8
                            );
                }
                // Both maps now hold the same path. activeLogFiles is the one
                // cmb_BMUSelect_SelectedIndexChanged consults when the selection changes
                // mid-session.
                logFilePath = idLogPaths[currentPackId];
                activeLogFiles[currentPackId] = logFilePath;
            }
            catch
                (Exception ex
                )
            {
                MessageBox.Show
                    ( "无法创建日志文件: "
                    + ex.Message
                    );
                // Resetting the flag lets the UpdateButtonAppearance call that follows in
                // btn_SaveLog_Click show the not-logging state after a failed start.
                isLogging = false;
            }
        }

        /// <summary>
        /// Ends a logging session: it forgets the per-pack files, reports where the current file
        /// was saved, and clears the path so SaveCurrentData has no target. The files stay on disk;
        /// only the in-memory references are dropped.
        /// </summary>
        private void StopLogging()
        {
            // Emptying this first means a selection change in a later session creates fresh files
            // instead of resuming these.
            activeLogFiles.Clear();
            // Cleared together with activeLogFiles; the next selection change while logging sets
            // it again.
            currentPackId = "";
            try
            {
                // Only the file for the last selected pack is reported, even when several packs
                // were logged. File.Exists returns false for an empty path, so nothing is shown if
                // no file was opened.
                if(File.Exists(logFilePath))
                {
                    string msg
                        = "日志已保存到: \n"
                    + logFilePath;
                    MessageBox.Show( msg
                                   , "日志保存完成" // 标题
                                   , MessageBoxButtons.OK
                                   , MessageBoxIcon
                                         .Information
                                   );
                }
                // Cleared after the message so the reported path is still available above. With
                // both maps and logFilePath empty, the next StartLogging finds no old entry.
                idLogPaths.Clear();
                logFilePath = "";
            }
            catch
                (Exception e
                )
            {
                // If showing the message fails, idLogPaths and logFilePath keep their values,
                // because their reset comes after it in the try block.
                MessageBox.Show
                    ( "日志保存提示失败: "
                    + e.Message
                    );
            }
        }

        /// <summary>
        /// Mirrors isLogging onto btn_SaveLog: lime green with the stop caption while logging, the
        /// default control colour with the save caption otherwise. It must run after isLogging
        /// reaches its final value.
        /// </summary>
        private void UpdateButtonAppearance()
        {
            btn_SaveLog.BackColor
                = isLogging
                ? Color.LimeGreen
                : SystemColors
                      .Control;
            btn_SaveLog.Text
                = isLogging
                ? "停止记录"
                : "保存日志";
        }

        /// <summary>
        /// Returns the header row for the CSV log: 64 comma-separated column names ending in a
        /// newline. The names and their order must match the values SaveCurrentData writes, column
        /// by column, so adding a field means changing both.
        /// </summary>
        private string GetCsvHeader()
        {
            // The trailing "\n" makes the first appended data row start on its own line, because
            // SaveCurrentData writes rows with no leading separator.
            return
            // 标准参数
                "系统时间,RTC时间,总电压(V),充放电指示,总电流(A),SOC(%),显示SOC(%),SOH(%),"
            + "最大单体电压(mV),最大单体电压编号,最小单体电压(mV),最小单体电压编号,"
            + "最高单体温度(℃),最高单体温度编号,最低单体温度(℃),最低单体温度编号,"
            + "最大充电电流(A),最大放电电流(A),复位次数(T),平均电压(mV),最大压差(mV),"
            + "MOS温度(℃),环境温度(℃),均衡温度(℃),限流板温度值(℃),功能安全异常,"
            + "第2路采样电流(A),功能安全故障,功能安全温度值(℃),第9节电压实际值(mV),实际电压最高值(mV),"
            + "单体电压1(mV),单体电压2(mV),单体电压3(mV),单体电压4(mV),"
            + "单体电压5(mV),单体电压6(mV),单体电压7(mV),单体电压8(mV),"
            + "单体电压9(mV),单体电压10(mV),单体电压11(mV),单体电压12(mV),"
            + "单体电压13(mV),单体电压14(mV),单体电压15(mV),单体电压16(mV),"
            + "温度1(℃),温度2(℃),温度3(℃),温度4(℃),"
            + "温度5(℃),温度6(℃),温度7(℃),温度8(℃),"
            + "软件版本,硬件版本,充电MOS,放电MOS,预充MOS,协议状态,告警信息,保护信息,故障信息\n";
        }
        /// <summary>
        /// Appends one CSV row to logFilePath, built from the text the form's controls show at that
        /// moment. Fields are joined with commas in the header's 64-column order, without quoting.
        /// Any failure, such as an empty logFilePath or a locked file, goes to debug output and the
        /// row is dropped.
        /// </summary>
        private void SaveCurrentData()
        {
            // The first column is the PC clock in DateTime's default culture format. The second is
            // the device RTC, built from the date and time labels joined by a space. The four MOS
            // and protocol columns read 开 only when the label colour equals Color.Green. Color
            // equality also compares the colour's name, so a label given the same ARGB value
            // numerically reads as 关. In the alarm, protection and fault texts, CRLF is replaced
            // before LF, so a "\r\n" pair becomes one space and each record stays on one line.
            try
            {
                // 标准参数数据
                string logLine
                    = $"{DateTime.Now},{lab_YearMonthDayWeek.Text} {lab_HourMinuteSecond.Text},"
                    + txtb_Volt.Text
                    + ","
                    + txtb_ChgDsgIndicate.Text
                    + ","
                    + txtb_Current.Text
                    + ","
                    + txtb_SOC.Text
                    + ","
                    + txtb_DisplaySOC.Text
                    + ","
                    + txtb_SOH.Text
                    + ","
                    + txtb_MAXCellVolt.Text
                    + ","
                    + txtb_MAXCellVoltNum.Text
                    + ","
                    + txtb_MINCellVolt.Text
                    + ","
                    + txtb_MINCellVoltNum.Text
                    + ","
                    + txtb_MAXCellTemp.Text
                    + ","
                    + txtb_MAXCellTempNum.Text
                    + ","
                    + txtb_MINCellTemp.Text
                    + ","
                    + txtb_MINCellTempNum.Text
                    + ","
                    + txtb_MAXChgCurrent.Text
                    + ","
                    + txtb_MAXDsgCurrent.Text
                    + ","
                    + txtb_ResetNum.Text
                    + ","
                    + txtb_AveVolt.Text
                    + ","
                    + txtb_MAXDiffVolt.Text
                    + ","
                    + txtb_MosTemp.Text
                    + ","
                    + txtb_EnvTemp.Text
                    + ","
                    + txtb_EquTemp.Text
                    + ","
                    + txtb_ResTemp.Text
                    + ","
                    + txtb_FSA.Text
                    + ","
                    + txtb_SampleCurrent2.Text
                    + ","
                    + txtb_FSF.Text
                    + ","
                    + txtb_FSTV.Text
                    + ","
                    + txtb_RealCell9Volt.Text
                    + ","
                    + txtb_RealMAXCellVolt.Text
                    + ","
                    + txtb_Cell1Volt.Text
                    + ","
                    + txtb_Cell2Volt.Text
                    + ","
                    + txtb_Cell3Volt.Text
                    + ","
                    + txtb_Cell4Volt.Text
                    + ","
                    + txtb_Cell5Volt.Text
                    + ","
                    + txtb_Cell6Volt.Text
                    + ","
                    + txtb_Cell7Volt.Text
                    + ","
                    + txtb_Cell8Volt.Text
                    + ","
                    + txtb_Cell9Volt.Text
                    + ","
                    + txtb_Cell10Volt.Text
                    + ","
                    + txtb_Cell11Volt.Text
                    + ","
                    + txtb_Cell12Volt.Text
                    + ","
                    + txtb_Cell13Volt.Text
                    + ","
                    + txtb_Cell14Volt.Text
                    + ","
                    + txtb_Cell15Volt.Text
                    + ","
                    + txtb_Cell16Volt.Text
                    + ","
                    + txtb_Cell1Temp.Text
                    + ","
                    + txtb_Cell2Temp.Text
                    + ","
                    + txtb_Cell3Temp.Text
                    + ","
                    + txtb_Cell4Temp.Text
                    + ","
                    + txtb_Cell5Temp.Text
                    + ","
                    + txtb_Cell6Temp.Text
                    + ","
                    + txtb_Cell7Temp.Text
                    + ","
                    + txtb_Cell8Temp.Text
                    + ","
                    + txtb_SoftwareVer.Text
                    + ","
                    + txtb_HardwareVer.Text
                    + ","
                    + (label_ChgMos.BackColor
                                  == Color.Green
                                ? "开"
                                : "关"
                            )
                    + ","
                    + (label_DsgMOS.BackColor
                                  == Color.Green
                                ? "开"
                                : "关"
                            )
                    + ","
                    + (label_PerChgMOS.BackColor
                                  == Color.Green
                                ? "开"
                                : "关"
                            )
                    + ","
                    + (label_CYTERIAProt.ForeColor
                                  == Color.Green
                                ? "开"
                                : "关"
                            )
                    + ","
                    + txtb_AlarmBox
                          .Text
                          .Replace( "\r\n"
                                  , " "
                                  )
                          .Replace( "\n"
                                  , " "
                                  )
                    + ", "
                    + txtb_ProtectBox
                          .Text
                          .Replace( "\r\n"
                                  , " "
                                  )
                          .Replace( "\n"
                                  , " "
                                  )
                    + ", "
                    + txtb_FaultBox
                          .Text
                          .Replace( "\r\n"
                                  , " "
                                  )
                                  .Replace("\n", " ")
                    + "\n"; // 确保尾部有换行符

                // 追加写入文件
                File
                    .AppendAllText
                        ( logFilePath
                        , logLine
                        );
            }
            catch
                (Exception ex)
            {
                // Swallowing the error keeps a failed append from interrupting whatever triggers
                // the save. The row for that moment is lost, and the user is not told.
                Debug.WriteLine("保存数据出错: " + ex.Message);
            }
        }

        /// <summary>
        /// 保存日志按钮
        /// </summary>
        private void btn_SaveLog_Click
            (object sender
            , EventArgs e
            )
        {
            // The flag flips before the start or stop call so StartLogging can turn it back off on
            // failure. UpdateButtonAppearance at the end then shows the final state.
            isLogging = !isLogging;
            if(isLogging)
            {
                StartLogging();
            }
            else
            {
                StopLogging();
            }
            UpdateButtonAppearance();
        }
        /// <summary>
        /// Creates a new timestamped CSV with a header for the selected pack, registers it in
        /// activeLogFiles, and returns its path for the caller to assign to logFilePath. It has no
        /// try/catch, so a missing selection or an I/O failure propagates to
        /// cmb_BMUSelect_SelectedIndexChanged.
        /// </summary>
        private string StartNewLogForCurrentID()
        {
            // 从下拉框获取BMU ID
            string bmuId = cmb_BMUSelect
                    .SelectedItem
                    .ToString()
                    .Replace ( "ID"
                             , "PACK"
                             )
                ; // 例如："ID01" → "PACK01"
            string logDir
                = Path.Combine
                    ( Application.StartupPath
                    , "SaveLog"
                    , bmuId
                    ); // 创建 "SaveLog/PACK01"
            // No existence check is needed, because CreateDirectory does nothing when the folder
            // already exists.
            Directory.CreateDirectory(logDir);

            // 文件名格式：日期_PACK编号_Log.csv
            string fileName
                = $"{DateTime.Now:yyyy-MM-dd HH-mm-ss}_{bmuId}_Log.csv";
            string fullPath
                = Path.Combine
                    ( logDir
                    , fileName
                    );

            // 写入CSV表头
            File
                .WriteAllText
                    ( fullPath
                    , GetCsvHeader
                          (),
                      Encoding.UTF8
                    );

            // 更新当前ID的日志路径字典
            activeLogFiles[bmuId]
                = fullPath;
            // Only activeLogFiles learns of this file; idLogPaths keeps just the entries made by
            // StartLogging.
            return fullPath;
        }
        #region 工具方法

        /// <summary>
        /// Parses a text box as an unsigned 16-bit integer for batch checking. On success it
        /// returns the value. On failure it appends a line naming the box and the allowed range to
        /// errorMsg and returns 0, so callers can fill whole arrays and report every bad field at
        /// once before sending anything.
        /// </summary>
        private ushort
            GetUshortFromTextBox
            ( TextBox txt
            , int min
            , int max
            , ref StringBuilder errorMsg
            )
        {
            // ushort.TryParse rejects blanks, decimals, negatives and anything above 65535, so a
            // max of 65536 behaves as 65535. For example, with 0-2, "1" returns 1, while "3", "-1"
            // and "1.5" each yield 0 and an error line.
            if
                ( ushort
                      .TryParse( txt.Text
                               , out ushort value
                               )
                    && value >= min
                    && value <= max
                )
                return value;

            errorMsg
                .AppendLine
                    ( txt.Name
                    + " 值需在 "
                    + min
                    + "-"
                    + max
                    + " 之间"
                    );
            // Zero is also a valid parsed result, so callers must check errorMsg rather than the
            // returned value.
            return 0;
        }

        /// <summary>
        /// Converts a text box to a register value: it scales a decimal number, range-checks the
        /// scaled result, and returns negatives in 16-bit two's complement. Unlike
        /// GetUshortFromTextBox, it throws on bad input instead of collecting errors, so the
        /// caller's catch block receives the message.
        /// </summary>
        private ushort
            GetModbusValue
            ( TextBox txt
            , double min
            , double max
            , double scale = 1
            )
        {
            // double.TryParse uses the current culture, so the accepted decimal separator depends
            // on the PC's regional settings.
            if
                (!double
                     .TryParse( txt.Text
                              , out double value
                              )
                )
                throw new Exception(txt.Name + " 不是有效数字");

            // min and max apply to the scaled value. With scale 10, min 0 and max 1000, input
            // "12.5" becomes 125 and passes, while "150" becomes 1500 and fails.
            value = value * scale;
            // The message divides the bounds back by the scale, so the user sees the range in
            // input units: 0~100 for the example above.
            if
                (   value < min
                 || value > max
                )
                throw new Exception
                    ( $"{txt.Name} 需在 {min / scale}~{max / scale} 之间"
                    );

            // 处理有符号数
            if(value < 0)
                return (ushort)((short)value);

            // Casting truncates toward zero, so 12.7 is written as 12. Negatives went through
            // short above: -5 becomes 0xFFFB (65531), and -2.5 becomes -2 first, giving 65534.
            return (ushort)value;
        }

        #endregion

        #region 一键设置所有参数

        /// <summary>
        /// Checks and writes the whole master configuration in one go. Every field is read first
        /// into arrays whose positions map to consecutive registers, as the inline register
        /// comments show. If any GetUshortFromTextBox check fails, one warning lists all the
        /// problems and nothing is sent. Otherwise 21 block writes go to the current slave with 50
        /// ms pauses between them. Two other batch buttons are then clicked, and a summary reports
        /// each write's result.
        /// </summary>
        private void
            btnSet_AllMasterConfig_Click
            ( object sender
            , EventArgs e
            )
        {
            // Disabled for the whole run so the button cannot be clicked again mid-batch. The
            // finally block re-enables it on every path, including the early return after the
            // field checks.
            btnSet_AllMasterConfig.Enabled
                = false;
            try
            {
                // One StringBuilder is passed by ref to each GetUshortFromTextBox call below, so
                // errors from all arrays pile up in the order they are read.
                StringBuilder sbCommErr
                    = new StringBuilder();
                // Two values for 0x2000 and 0x2001. Each array's length must equal the number of
                // consecutive registers from its start address, because its elements are written
                // back to back.
                ushort[] commParams
                    = new ushort
                        [2]
                    {
                        GetUshortFromTextBox
                            ( txtb_BuzzerAlarmEnableSwitch
                            , 0
                            , 2
                            , ref sbCommErr
                            ), // 蜂鸣器报警开关   0x2000
                        GetUshortFromTextBox
                            ( txtb_MOSStatu
                            , 0
                            , 10
                            , ref sbCommErr
                            ), // 均衡模式   0x2001
                    };
                // Starts at 0x2004, so 0x2002 and 0x2003 are not touched by this batch. The five
                // entries land on 0x2004 through 0x2008.
                ushort[] systemParams
                    = new ushort
                        [5]
                    {
                        GetUshortFromTextBox
                            ( txtb_SysReStart
                            , 0
                            , 1
                            , ref sbCommErr
                            ), // 系统重启   0x2004
                        GetUshortFromTextBox
                            ( txtb_SysRunningMode
                            , 0
                            , 1
                            , ref sbCommErr
                            ), // 系统运行模式   0x2005
                        GetUshortFromTextBox
                            ( txtb_ThrottlingStatus
                            , 0
                            , 2
                            , ref sbCommErr
                            ), // 限流状态   0x2006
                        GetUshortFromTextBox
                            ( txtb_AlarmFunctionSwitch
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 告警功能开关   0x2007
                        GetUshortFromTextBox
                            ( txtb_ProtecFunctionSwitch
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 保护功能开关   0x2008
                    };
                // A single value at 0x2017, sent as its own write because 0x2009 through 0x2016
                // are not part of the batch. forceSettings below then covers 0x201B-0x201D.
                ushort[] storageParams
                    = new ushort
                        [1]
                        {
                            GetUshortFromTextBox
                                ( txtb_ReEeprom
                                , 0
                                , 2
                                , ref sbCommErr
                                ), // 恢复出厂保存  0x2017
                        };

                // 强制与工厂设置
                ushort[] forceSettings
                    = new ushort
                        [3]
                    {
                        GetUshortFromTextBox
                            ( txtb_FactoryMode
                            , 0
                            , 1
                            , ref sbCommErr
                            ), // 工厂模式   0x201B
                        GetUshortFromTextBox
                            ( txtb_ForceControl
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 强制控制   0x201C
                        GetUshortFromTextBox
                            ( txtb_ForceEquil
                            , 0
                            , 16
                            , ref sbCommErr
                            ), // 强制均衡   0x201D
                    };
                // Nine values for 0x201F through 0x2027, skipping 0x201E between this block and
                // forceSettings.
                ushort[] advancedParams
                    = new ushort
                        [9]
                    {
                        GetUshortFromTextBox
                            ( txtb_EnterSleepingFunc
                            , 0
                            , 3
                            , ref sbCommErr
                            ), // 进入睡眠方式   0x201F
                        GetUshortFromTextBox
                            ( txtb_ExternalControl
                            , 0
                            , 16
                            , ref sbCommErr
                            ), // 外部控制选择   0x2020
                        GetUshortFromTextBox
                            ( txtb_ParallelChgState
                            , 0
                            , 1
                            , ref sbCommErr
                            ), // 并机充电状态   0x2021
                        GetUshortFromTextBox
                            ( txtb_CommunicationTesting
                            , 0
                            , 512
                            , ref sbCommErr
                            ), // 通信测试   0x2022
                        GetUshortFromTextBox
                            ( txtb_LEDTesting
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // LED测试   0x2023
                        GetUshortFromTextBox
                            ( txtb_ClearLog
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 清除日志   0x2024
                        GetUshortFromTextBox
                            ( txtb_ForcedDryContact1
                            , 0
                            , 1
                            , ref sbCommErr
                            ), // 强制干接点1   0x2025
                        GetUshortFromTextBox
                            ( txtb_ForcedDryContact2
                            , 0
                            , 1
                            , ref sbCommErr
                            ), // 强制干接点2   0x2026
                        GetUshortFromTextBox
                            ( txtb_CommuniProtocolVer
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 通信协议版本   0x2027
                    };

                #region 新增告警保护代码
                // 告警和保护参数
                ushort[] alarmParams
                    = new ushort
                        [12]
                    {
                        GetUshortFromTextBox
                            ( txtb_ChgOCRetryCount
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 充电过流重试计数   0x2040
                        GetUshortFromTextBox
                            ( txtb_RTDSHCO
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 手动控制充电开关  0x2041
                        GetUshortFromTextBox
                            ( txtb_DsgOCRetryCount
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 放电过流重试计数   0x2042
                        GetUshortFromTextBox
                            ( txtb_RTFSTDD
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 手动控制放电开关  0x2043
                        GetUshortFromTextBox
                            ( txtb_ChgTimingRecoveryTime
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 充电定时恢复时间   0x2044
                        GetUshortFromTextBox
                            ( txtb_DsgTimingRecoveryTime
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 放电定时恢复时间   0x2045
                        GetUshortFromTextBox
                            ( txtb_CellVoltNum
                            , 0
                            , 24
                            , ref sbCommErr
                            ), // 单体电压数量   0x2046
                        GetUshortFromTextBox
                            ( txtb_TempNum
                            , 0
                            , 24
                            , ref sbCommErr
                            ), // 温度传感器数量   0x2047
                        GetUshortFromTextBox
                            ( txtb_EqualCellVoltHighProtect
                            , 0
                            , 35536
                            , ref sbCommErr
                            ), // 均衡单体电压高保护 0x2048
                        GetUshortFromTextBox
                            ( txtb_EqualCellVoltLowProtect
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 均衡单体电压低保护 0x2049
                        GetUshortFromTextBox
                            ( txtb_EqualCellDiffVoltHighProtect
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 均衡电压差超高保护 0x204A
                        GetUshortFromTextBox // 新增寄存器
                            ( txtb_EqualTempHighProtect
                            , 0
                            , 10000
                            , ref sbCommErr
                            ), // 均衡温度高保护     0x204B
                    };
                #endregion
                // alarmParams above fills 0x2040-0x204B with 12 values. This one-element array
                // sets 0x204F on its own, leaving 0x204C-0x204E out.
                ushort[] equalOpenParams
                    = new ushort
                        [1]
                    {
                        GetUshortFromTextBox
                            ( txtb_EqualEnableFlags
                            , 0
                            , 1
                            , ref sbCommErr
                            ), // 均衡开启标志   0x204F
                    };

                // One value at 0x2057, named by its trailing comment, written as a separate frame.
                ushort[] chargeParams
                    = new ushort
                        [1]
                    {
                        GetUshortFromTextBox
                            ( txtb_ChgCOVoltage
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        // 充电截止电流触发电压   0x2057
                    };
                // Six values for 0x205B-0x2060. Every field here allows 0-65536, so only entries
                // that ushort.TryParse rejects fail the check.
                ushort[] ledParams
                    = new ushort
                        [6]
                    {
                        GetUshortFromTextBox
                            ( txtb_PCSType
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // PCS类型   0x205B
                        GetUshortFromTextBox
                            ( txtb_ParallelAddre
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 并机地址   0x205C
                        GetUshortFromTextBox
                            ( txtb_LEDType
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // LED类型   0x205D
                        GetUshortFromTextBox
                            ( txtb_FSTDPV
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 功能安全环温度 0x205E
                        GetUshortFromTextBox
                            ( txtb_ForceMOS
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 强制控制MOS  0x205F
                        GetUshortFromTextBox
                            ( txtb_ForceEquilFlags
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 强制均衡标志   0x2060
                    };

                // 电流校准范围
                ushort[] currentCalParams
                    = new ushort
                        [6]
                    {
                        GetUshortFromTextBox
                            ( txtb_CurrentCalibrationFactor
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        GetModbusValue
                            ( txtb_CurrentCalibrationOffset
                            , -10000
                            , 10000
                            , 1
                            ), // 电流校准偏置   0x20C3
                        GetUshortFromTextBox
                            ( txtb_ChgDownCurrentVolt
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        GetUshortFromTextBox
                            ( txtb_SmallCurrentValue
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        GetUshortFromTextBox
                            ( txtb_SmallCurrentEnterNum
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        GetUshortFromTextBox
                            ( txtb_DurSmallCurrent
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                    };

                // 容量及SOC设置
                ushort[] capacitySocParams
                    = new ushort
                        [3]
                    {
                        GetUshortFromTextBox
                            ( txtb_FullChgVolt
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 满充电压   0x20CA
                        GetUshortFromTextBox
                            ( txtb_FullChgCurr
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 满充电流   0x20CB
                        GetUshortFromTextBox
                            ( txtb_SysNominalTotalCapacity
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 系统名义总容量   0x20CC
                    };
                // currentCalParams above covers 0x20C2-0x20C7, and capacitySocParams covers
                // 0x20CA-0x20CC. The offset at 0x20C3 goes through GetModbusValue, so a bad offset
                // throws straight to the catch and any errors already collected are not shown. A
                // valid offset of -100 is sent as 65436. This array writes 0x20D1 alone.
                ushort[] realChgLimitModeParams
                    = new ushort
                        [1]
                        {
                            GetUshortFromTextBox
                                ( txtb_StorageTime
                                , 0
                                , 65536
                                , ref sbCommErr
                                ), // 存储时间   0x20D1
                        };
                // Single register 0x20D6, written as its own frame.
                ushort[] chgCLModeParams //充电限流模式参数
                    = new ushort
                        [1]
                        {
                            GetUshortFromTextBox
                                ( txtb_ChgCLMode
                                , 0
                                , 65536
                                , ref sbCommErr
                                ), // 充电限流模式   0x20D6
                        };
                // Two values at 0x20D9 and 0x20DA.
                ushort[] dynamicDiffparams
                    = new ushort
                        [2]
                    {
                        GetUshortFromTextBox
                            ( txtb_DynaEqualOpenVolt
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 动态面压差OpenVolt   0x20D9
                        GetUshortFromTextBox
                            ( txtb_DynaEqualOpenDiffVolt
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 动态面压差OpenDiffVolt 0x20DA
                    };

                // Kept separate from dynamicDiffparams because 0x20DB lies between them and is not
                // sent.
                ushort[] dynEqualCloseparams //动态均衡参数
                    = new ushort
                        [1]
                        {
                            GetUshortFromTextBox
                                ( txtb_EqualCloseDiffVolt
                                , 0
                                , 65536
                                , ref sbCommErr
                                ), // 动态面压差CloseDiffVolt 0x20DC
                        };
                // Three values for 0x20DE through 0x20E0.
                ushort[] energyEstimationParams
                    = new ushort
                        //剩余SOC值估算参数
                        [3]
                    {
                        GetUshortFromTextBox
                            ( txtb_SysTotalCapacity
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 系统实际总容量   0x20DE
                        GetUshortFromTextBox
                            ( txtb_YJXLZYMX
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 一级响应放药模式   0x20DF
                        GetUshortFromTextBox
                            ( txtb_EJXLZYMX
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 二级响应放药模式   0x20E0
                    };

                // One value at 0x20E2.
                ushort[] currentZeroParam //电流校零参数
                    = new ushort
                        [1]
                        {
                            GetUshortFromTextBox
                                ( txtb_CurrentZeroRange
                                , 0
                                , 65536
                                , ref sbCommErr
                                ), // 电流校零范围   0x20E2
                        };
                // Two entries without register comments. By position they land on 0x20E6 and
                // 0x20E7, the start address used for this array's write. The first accepts only 0
                // to 2.
                ushort[] SOCParams //SOC参数
                    = new ushort
                        [2]
                    {
                        GetUshortFromTextBox
                            ( txtb_ClearCalibrationPara
                            , 0
                            , 2
                            , ref sbCommErr
                            ),
                        GetUshortFromTextBox
                            ( txtb_SysSOC
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                    };
                
                // Three values for 0x20EF through 0x20F1.
                ushort[] protectionParams //保护参数
                    = new ushort
                        [3]
                    {
                        GetUshortFromTextBox
                            ( txtb_ShortCircuitProtectionDelay
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 短路保护延迟   0x20EF
                        GetUshortFromTextBox
                            ( txtb_RCProtectionDelay
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // RC保护延迟   0x20F0
                        GetUshortFromTextBox
                            ( txtb_StaticSleepVolt
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), //0x20F1
                    };
                // Eight values for 0x20F8 through 0x20FF. The last four, which carry no register
                // comments, fall on 0x20FC-0x20FF by position.
                ushort[] sleepingParams3
                    = new ushort
                        [8]
                    {
                        GetUshortFromTextBox
                            ( txtb_RestingSleepDelayTime
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 进入静置睡眠延时时间 0x20F8
                        GetUshortFromTextBox
                            ( txtb_NormalSleepTime
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 普通睡眠时间   0x20F9
                        GetUshortFromTextBox
                            ( txtb_UndervoltSleepTime
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 欠压睡眠时间   0x20FA
                        GetUshortFromTextBox
                            ( txtb_ManualSleepTime
                            , 0
                            , 65536
                            , ref sbCommErr
                            ), // 手动睡眠时间   0x20FB
                        GetUshortFromTextBox
                            ( txtb_SysTotalDsgCapacity
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        GetUshortFromTextBox
                            ( txtb_SysTotalDsgCapacity1
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        GetUshortFromTextBox
                            ( txtb_SysTotalChgCapacity
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                        GetUshortFromTextBox
                            ( txtb_SysTotalChgCapacity1
                            , 0
                            , 65536
                            , ref sbCommErr
                            ),
                    };
                // Two values at 0x21B4 and 0x21B5, the highest block in the batch.
                ushort[] SleepingParams4
                    = new ushort
                        [2]
                    {
                        GetUshortFromTextBox
                            ( txtb_SleepingMode
                            , 0
                            , 3
                            , ref sbCommErr
                            ), // 睡眠模式   0x21B4
                        GetUshortFromTextBox
                            ( txtb_AwakMode
                            , 0
                            , 4096
                            , ref sbCommErr
                            ), // 唤醒方式   0x21B5
                    };
                // Checked only after every array is built, so the message lists every invalid
                // field, one per line, in the order the arrays read them.
                if(sbCommErr.Length > 0)
                {
                    MessageBox.Show
                        ( "参数错误:\n"
                        + sbCommErr
                              ?.ToString(),
                          "输入验证失败"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon
                              .Warning
                        );
                    // Returning here sends nothing; the finally block still re-enables the button.
                    return;
                }

                // 发送所有参数
                bool r1
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x2000,
                                commParams
                              );
                // Each 50 ms Wait blocks the UI thread, so the window does not repaint during the
                // pauses, about 21 × 50 ms = 1.05 s in all, plus the time each write takes.
                Task.Delay(50).Wait();
                // Each write calls GetCurrentSlaveId again and keeps its own success flag. A false
                // result does not stop later writes; if a write throws, the rest are skipped and
                // the catch shows the message.
                bool r2
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x2004,
                                systemParams
                              );
                Task.Delay(50).Wait();
                bool r3
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x2017,
                                storageParams
                              );
                Task.Delay(50).Wait();
                bool r4
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x201B,
                                forceSettings
                              );
                Task.Delay(50).Wait();
                bool r5
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x201F,
                                advancedParams
                              );
                Task.Delay(50).Wait();
                bool r6
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x2040,
                                alarmParams
                              );
                Task.Delay(50).Wait();
                bool r7
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x204F,
                                equalOpenParams
                              );
                Task.Delay(50).Wait();
                bool r8
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x2057,
                                chargeParams
                              );
                Task.Delay(50).Wait();
                bool r9
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x205B,
                                ledParams
                              );
                Task.Delay(50).Wait();
                // The block starts at 0x20C2, one register before the offset commented as 0x20C3,
                // which keeps the array positions aligned.
                bool r10
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20C2,
                                currentCalParams
                              );
                Task.Delay(50).Wait();
                bool r11
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20CA,
                                capacitySocParams
                              );
                Task.Delay(50).Wait();
                bool r12
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20D1,
                                realChgLimitModeParams
                              );
                Task.Delay(50).Wait();
                bool r13
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20D6,
                                chgCLModeParams
                              );
                Task.Delay(50).Wait();
                bool r14
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20D9,
                                dynamicDiffparams
                              );
                Task.Delay(50).Wait();
                bool r15
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20DC,
                                dynEqualCloseparams
                              );
                Task.Delay(50).Wait();
                bool r16
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20DE,
                                energyEstimationParams
                              );
                Task.Delay(50).Wait();
                bool r17
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20E2,
                                currentZeroParam
                              );
                Task.Delay(50).Wait();
                bool r18
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20E6,
                                SOCParams
                              );
                Task.Delay(50).Wait();
                bool r19
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20EF,
                                protectionParams
                              );
                Task.Delay(50).Wait();
                bool r20
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x20F8,
                                sleepingParams3
                              );
                Task.Delay(50).Wait();
                bool r21
                    = modbusRTU
                          .WriteKeepRegisters
                              ( GetCurrentSlaveId
                                    (),
                                0x21B4,
                                SleepingParams4
                              );
                // This last pause also separates the final block write from anything the two
                // button clicks below send.
                Task.Delay(50).Wait();
                // PerformClick raises these buttons' Click events on this thread. Their outcomes
                // are not part of the frames array, so the summary below does not reflect them.
                btnSet_AllVoltOffet
                    .PerformClick();
                // 温度  采集参数
                btnSet_AllTempAndLineOffset
                    .PerformClick();
                // The summary names every frame, and any failed one makes it a partial failure.
                bool[] frames
                    = { r1, r2, r3, r4, r5, r6, r7, r8, r9, r10, r11, r12, r13, r14, r15, r16, r17, r18, r19, r20, r21 };
                // Builds one line per frame, such as "帧1: True", numbered from 1 in the order r1
                // to r21.
                string result = "";
                for (int i = 0; i < frames.Length; i++)
                    result += $"帧{i + 1}: {frames[i]}\n";
                // The caption is 成功 only when all 21 writes returned true; a single false makes it
                // 部分失败, and the body shows which frame failed.
                MessageBox
                    .Show( result
                         , Array.TrueForAll(frames, r => r)
                         ? "成功"
                         : "部分失败"
                         );
            }
            catch
                (Exception ex
                )
            {
                // Reached by a GetModbusValue failure while the arrays are built, or by an
                // exception during the writes or button clicks. In the first case nothing has been
                // sent.
                MessageBox
                    .Show( "发生异常:\n"
                         + ex.Message,
                           "错误"
                         , MessageBoxButtons
                               .OK
                         , MessageBoxIcon
                               .Error
                         );
            }
            finally
            {
                btnSet_AllMasterConfig
                        .Enabled
                    = true;
            }
        }
        #endregion

    }
}
