using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.IO.Ports;

namespace ModbusRTULib
{
    /// <summary>
    /// Modbus RTU
    /// </summary>
    public class ModbusRTU
    {
        #region 公有属性和方法
        private SerialPort serialPort = null;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModbusRTU()
        {
            serialPort = new SerialPort();
        }

        /// <summary>
        /// 连接到指定的串口和通信参数
        /// </summary>
        /// <param name="portName">串口名（如 "COM1"）</param>
        /// <param name="baudRate">波特率（默认9600）</param>
        /// <param name="parity">校验位（默认无校验）</param>
        /// <param name="dataBits">数据位（默认8）</param>
        /// <param name="stopBits">停止位（默认1）</param>
        /// <returns>连接是否成功</returns>
        public bool Connect(string portName, int baudRate = 9600, Parity parity = Parity.None, int dataBits = 8, StopBits stopBits = StopBits.One)
        {
            try
            {
                // Setting the port name fails while the port is already open, and opening fails,
                // for example when the port is missing or already in use; the reason is dropped
                // and reported only as false. Settings made before a failure stay applied to the
                // port object.
                serialPort.PortName = portName;
                serialPort.BaudRate = baudRate;
                serialPort.Parity = parity;
                serialPort.DataBits = dataBits;
                serialPort.StopBits = stopBits;
                serialPort.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 读取Modbus 从设备保持寄存器(6X 16位连续寄存器) - Modbus功能码03
        /// </summary>
        /// <param name="DevID">设备ID(范围1-247)</param>
        /// <param name="StartAddress">寄存器首地址(范围1-65535)</param>
        /// <param name="Length">寄存器数量(范围1-32) - 注意:实际设备限制可能更小</param>
        /// <returns>成功返回读取到的字节数组(长度为Length*2)，失败返回null</returns>
        public byte[] ReadKeepRegisters(byte DevID, ushort StartAddress, ushort Length)
        {
            // 1. 检查串口连接状态
            if (!serialPort.IsOpen)
                return null;

            // 2. 清空接收缓冲区
            serialPort.DiscardInBuffer();

            // 3. 构建Modbus请求帧
            List<byte> DatasToWrite = new List<byte>();
            DatasToWrite.Add(DevID);                       // 设备ID
            DatasToWrite.Add(0x03);                       // 功能码
            DatasToWrite.Add((byte)(StartAddress / 0x0100)); // 地址高8位
            DatasToWrite.Add((byte)(StartAddress % 0x0100)); // 地址低8位
            // BitConverter follows machine byte order, so index 1 is the high byte only on
            // little-endian hosts. The frame itself must carry the count high byte first.
            DatasToWrite.Add((BitConverter.GetBytes(Length))[1]); // 长度高8位
            DatasToWrite.Add((BitConverter.GetBytes(Length))[0]); // 长度低8位

            // 4. 计算并添加CRC校验
            byte[] crc = CalculateCRC(DatasToWrite.ToArray(), 6);
            DatasToWrite.AddRange(crc);

            // 5. 发送请求帧
            serialPort.Write(DatasToWrite.ToArray(), 0, DatasToWrite.Count);

            // 6. 等待响应数据
            int timeout = 5 + Length * 2; // 预期响应长度
            DateTime startTime = DateTime.Now;
            // Waits until the full expected frame has arrived: address, function code, byte count
            // and two CRC bytes make 5, plus 2 bytes per register. For Length 10 that is 25 bytes.
            // An exception reply from the device is shorter, so it only ends through the timeout.
            while (serialPort.BytesToRead < timeout)
            {
                // 超时处理(500ms)
                if ((DateTime.Now - startTime).TotalMilliseconds > 500)
                    return null;

                // Blocks the calling thread in 10 ms steps, so a failed read holds the caller for
                // roughly 500 ms.
                Task.Delay(10).Wait(); // 避免CPU占用过高
            }

            // 7. 读取响应数据
            int bytesToRead = serialPort.BytesToRead;
            // Reads everything buffered, which may be more than expected. Extra bytes then sit at
            // the end, the CRC check runs over the wrong tail and the frame is rejected.
            byte[] response = new byte[bytesToRead];
            serialPort.Read(response, 0, bytesToRead);

            // 8. 校验响应
            if (CheckCRC(response))
            {
                // The byte count is compared as an int, so Length above 127 gives a count over 255
                // that a single response byte can never equal, and the read then always returns
                // null.
                if (response[0] == DevID &&
                    response[1] == 0x03 &&
                    response[2] == Length * 2)
                {
                    // 提取数据部分(去掉设备ID、功能码、长度和CRC)
                    byte[] data = new byte[Length * 2];
                    Array.Copy(response, 3, data, 0, Length * 2);
                    return data;
                }
            }

            // 9. 校验失败返回null
            return null;
        }

        /// <summary>
        /// 写入数据到指定设备的保持寄存器（16位连续寄存器）- 支持单写（0x06）和多写（0x10）
        /// </summary>
        /// <param name="devId">设备ID（范围：1-247）</param>
        /// <param name="startAddress">寄存器起始地址（范围：1-65535）</param>
        /// <param name="values">待写入的寄存器值（16位无符号整数数组）</param>
        /// <returns>是否发送成功</returns>
        public bool WriteKeepRegisters(byte devId, ushort startAddress, ushort[] values)
        {
            // 先检查串口状态和数据有效性
            if (!serialPort.IsOpen || values == null || values.Length == 0 || values.Length > 123)
                return false; // 0x10功能码限制单次最多123个寄存器（2bytes*123+7=253，避免超过256字节）

            try
            {
                // Clears stale bytes so that the previous reply is not left for a later read.
                serialPort.DiscardInBuffer();

                // 构建Modbus请求帧（通用部分：设备ID + 起始地址）
                List<byte> DatasToWrite = new List<byte> { devId };

                // 场景1：写入单个寄存器 → 使用0x06功能码
                if (values.Length == 1)
                {
                    DatasToWrite.Add(0x06);       // 功能码：写单个保持寄存器
                    DatasToWrite.AddRange(new byte[]
                    {
                (byte)(startAddress >> 8),    // 地址高字节
                (byte)(startAddress & 0xFF),  // 地址低字节
                (byte)(values[0] >> 8),       // 数值高字节
                (byte)(values[0] & 0xFF)      // 数值低字节
                    });
                }
                // 场景2：写入多个寄存器 → 使用0x10功能码
                else
                {
                    DatasToWrite.Add(0x10);       // 功能码：写多个保持寄存器
                    DatasToWrite.AddRange(new byte[]
                    {
                (byte)(startAddress >> 8),    // 地址高字节
                (byte)(startAddress & 0xFF),  // 地址低字节
                (byte)(values.Length >> 8),   // 寄存器数量高字节
                (byte)(values.Length & 0xFF)  // 寄存器数量低字节
                    });

                    // 写入字节数（数量*2，16位=2字节/寄存器）
                    ushort byteCount = (ushort)(values.Length * 2);
                    // Only the low byte is sent as the single byte-count field. With the cap of
                    // 123 registers the count is at most 246, so nothing is lost.
                    DatasToWrite.Add((byte)(byteCount & 0xFF));

                    // 写入各个寄存器值（高字节在前，低字节在后）
                    foreach (ushort val in values)
                    {
                        DatasToWrite.Add((byte)(val >> 8));     // 高字节
                        DatasToWrite.Add((byte)(val & 0xFF));   // 低字节
                    }
                }

                // 计算CRC并拼接（统一逻辑）
                byte[] crc = CalculateCRC(DatasToWrite.ToArray(), DatasToWrite.Count);
                DatasToWrite.AddRange(crc);

                // 发送请求
                serialPort.Write(DatasToWrite.ToArray(), 0, DatasToWrite.Count);
                // True means only that the bytes were written to the port. The device's reply is
                // never read and stays in the input buffer until the next discard.
                return true;
            }
            catch
            {
                return false; // 捕获发送过程中的异常（如串口断开、超时）
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void DisConnect()
        {
            if (serialPort.IsOpen)
            {
                // Only an open port is closed, so calling this repeatedly or before connecting
                // does nothing.
                serialPort.Close();
            }
        }

        /// <summary>
        /// 计算CRC校验码(Modbus RTU标准)
        /// </summary>
        /// <param name="pucFrame">待校验数据</param>
        /// <param name="uslen">数据长度</param>
        /// <returns>2字节的CRC校验码(低字节在前)</returns>
        public byte[] CalculateCRC(byte[] pucFrame, int uslen)
        {
            ushort usCRC = 0xFFFF; // 初始值
            byte[] Data;

            // Modbus RTU CRC算法
            for (int i = 0; i < uslen; i++)
            {
                // Folds the byte into the low half of the register. Bits then shift out to the
                // right, which is why the reflected polynomial is used below.
                usCRC ^= pucFrame[i]; // 异或当前字节
                for (int j = 0; j < 8; j++)
                {
                    if ((usCRC & 0x0001) != 0)
                    {
                        usCRC = (ushort)(usCRC >> 1);   // 右移1位
                        usCRC ^= 0xA001;   // 异或多项式(0x8005反转后)
                    }
                    else
                    {
                        usCRC = (ushort)(usCRC >> 1);   // 仅右移
                    }
                }
            }

            // 格式化为2字节低字节在前
            Data = new byte[2];
            // The CRC goes on the wire low byte first, unlike the big-endian address and value
            // fields.
            Data[0] = (byte)(usCRC & 0xFF);        // 低字节
            Data[1] = (byte)((usCRC >> 8) & 0xFF);   // 高字节

            return Data;
        }

        /// <summary>
        /// 校验Modbus响应数据的CRC
        /// </summary>
        /// <param name="data">包含CRC的完整响应数据</param>
        /// <returns>CRC是否有效</returns>
        private bool CheckCRC(byte[] data)
        {
            if (data == null) return false;           // 空数据检查
            // A frame needs at least one byte beyond the two CRC bytes, so two bytes or fewer
            // cannot pass.
            if (data.Length <= 2) return false;       // 数据长度不足检查

            // 提取原始数据(不含CRC)
            byte[] calculated = CalculateCRC(data, data.Length - 2);

            // 比较最后两字节(CRC的低字节在前)
            if (calculated[0] == data[data.Length - 2] &&
                calculated[1] == data[data.Length - 1])
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 发送完整报文到Modbus其他设备
        /// </summary>
        /// <param name="data">完整Modbus报文(含设备ID,功能码,数据和CRC)</param>
        /// <returns>是否发送成功</returns>
        public bool SendCustomCommand(byte[] data)
        {
            // 检查串口连接状态
            if (!serialPort.IsOpen)
                return false;

            try
            {
                // 1. 发送完整报文
                serialPort.Write(data, 0, data.Length);

                return true;
            }
            catch
            {
                return false; // 发送过程中的异常处理
            }
        }
        #endregion
    }
}
