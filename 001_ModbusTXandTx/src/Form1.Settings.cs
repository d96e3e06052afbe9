/*
 * Reads single settings from a Modbus slave, one holding register per button click, and shows each
 * value in a matching text box. Every handler takes the same path: ask modbusRTU.ReadKeepRegisters
 * for one register at a fixed address from the slave that GetCurrentSlaveId returns, accept the
 * reply only if it is exactly two bytes, decode those bytes, then write the text through
 * this.Invoke. Temperature registers are decoded by LowTemp and shown with one decimal. The ChgOC
 * threshold registers are a signed 16-bit value divided by ten. All other registers are shown as
 * the raw signed 16-bit integer. The handlers keep no state of their own beyond the form's
 * modbusRTU object and controls, so they can be clicked in any order.
 */
using System;
using System.Windows.Forms;

namespace ModbusTXandTx
{
    public partial class FemMain
    {
        #region
        /// <summary>
        /// Reads register 0x2A39. A null reply, or one of any length other than two bytes, leaves
        /// the text box as it was and shows no message. The two bytes go to LowTemp with offset 0,
        /// and the double it returns is formatted with F1, so 25 appears as 25.0 and 25.04 as 25.0,
        /// using the current culture's decimal separator.
        /// </summary>
        private void btnRead_DsgHighTempAlarmRe_Click(object sender, EventArgs e)
        {
            // GetCurrentSlaveId is called at click time, so each read goes to whichever slave is
            // selected when the button is pressed. The last argument asks for exactly one
            // register.
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A39, 1);
            // The length test guards the use of response[0] and response[1] and rejects any reply
            // that does not hold exactly the one register requested. The same test appears in
            // every handler below.
            if (response != null && response.Length == 2)
            {
                // The value is decoded before Invoke, so the delegate only captures the finished
                // double and does no work with the raw bytes.
                double DsgHighTempAlarmRe = LowTemp(response, 0);
                // Control.Invoke runs the delegate on the thread that owns the form's handle and
                // blocks until it finishes. This keeps the text box update on the UI thread even
                // if the handler is reached from another thread.
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgHighTempAlarmRe.Text = DsgHighTempAlarmRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A3A and shows it as a plain integer with no scaling and no decimal
        /// places.
        /// </summary>
        private void btnRead_DsgHighTempAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A3A, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // Shift binds tighter than OR, so the first byte becomes the high byte: 0x01,
                    // 0x2C gives 0x012C, which is 300. The bytes are promoted to int, and the cast
                    // to short keeps 16 bits and treats bit 15 as the sign, so 0xFF, 0xF6 shows as
                    // -10 rather than 65526.
                    txtb_DsgHighTempAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A3B and shows the raw signed integer, decoded the same way as the
        /// delay above.
        /// </summary>
        private void btnRead_DsgHighTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A3B, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgHighTempAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2638 with the same LowTemp decoding and F1 display as 0x2A39. In each
        /// group of this file, a protect register sits at 0x26xx with the same low byte as its
        /// alarm register at 0x2Axx, so 0x2A3A pairs with 0x263A.
        /// </summary>
        private void btnRead_DsgHighTempProtect_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2638, 1);
            if (response != null && response.Length == 2)
            {
                double DsgHighTempProtect = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgHighTempProtect.Text = DsgHighTempProtect.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2639, the protect counterpart of 0x2A39, decoded by LowTemp and shown
        /// with one decimal.
        /// </summary>
        private void btnRead_DsgHighTempProtectRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2639, 1);
            if (response != null && response.Length == 2)
            {
                double DsgHighTempProtectRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgHighTempProtectRe.Text = DsgHighTempProtectRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x263A and shows the signed integer unscaled: bytes 0x00, 0x05 display as
        /// 5.
        /// </summary>
        private void btnRead_DsgHighTempProtectDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x263A, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgHighTempProtectDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x263B as a raw signed integer, pairing with 0x2A3B above.
        /// </summary>
        private void btnRead_DsgHighTempProtectReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x263B, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgHighTempProtectReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A3C through LowTemp. It starts a block at 0x2A3C to 0x2A3F laid out
        /// like the block at 0x2A38 to 0x2A3B: two temperature values, then two integers.
        /// </summary>
        private void btnRead_DsgLowTempAlarm_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A3C, 1);
            if (response != null && response.Length == 2)
            {
                double DsgLowTempAlarm = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempAlarm.Text = DsgLowTempAlarm.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A3D, decoded by LowTemp and formatted with one decimal place.
        /// </summary>
        private void btnRead_DsgLowTempAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A3D, 1);
            if (response != null && response.Length == 2)
            {
                double DsgLowTempAlarmRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempAlarmRe.Text = DsgLowTempAlarmRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A3E as an unscaled signed integer.
        /// </summary>
        private void btnRead_DsgLowTempAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A3E, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A3F as an unscaled signed integer. A value with the top bit set shows
        /// as negative.
        /// </summary>
        private void btnRead_DsgLowTempAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A3F, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x263C, the protect counterpart of 0x2A3C, through LowTemp with F1
        /// display.
        /// </summary>
        private void btnRead_DsgLowTempProtect_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x263C, 1);
            if (response != null && response.Length == 2)
            {
                double DsgLowTempProtect = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempProtect.Text = DsgLowTempProtect.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x263D through LowTemp and shows one decimal place.
        /// </summary>
        private void btnRead_DsgLowTempProtectRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x263D, 1);
            if (response != null && response.Length == 2)
            {
                double DsgLowTempProtectRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempProtectRe.Text = DsgLowTempProtectRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x263E and shows the signed 16-bit value as it stands.
        /// </summary>
        private void btnRead_DsgLowTempProtectDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x263E, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempProtectDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x263F and shows the signed 16-bit value as it stands, ending the 0x263C
        /// block.
        /// </summary>
        private void btnRead_DsgLowTempProtectReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x263F, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_DsgLowTempProtectReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A40. Unlike the temperature registers, every CellDiffVolt register in
        /// this file is shown as a raw signed integer, with no LowTemp call, no scaling and no
        /// decimal. Any unit conversion is left to whoever reads the box.
        /// </summary>
        private void btnRead_CellDiffVoltAlarm_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A40, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    // Bytes 0x00, 0x32 give 50, and the text is exactly 50, because short.ToString
                    // adds no decimals.
                    txtb_CellDiffVoltAlarm.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A41 as an unscaled signed integer.
        /// </summary>
        private void btnRead_CellDiffVoltAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A41, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CellDiffVoltAlarmRe.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A42 as an unscaled signed integer.
        /// </summary>
        private void btnRead_CellDiffVoltAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A42, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CellDiffVoltAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A43 as an unscaled signed integer, ending the 0x2A40 block.
        /// </summary>
        private void btnRead_CellDiffVoltAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A43, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CellDiffVoltAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2640, the protect counterpart of 0x2A40, shown as a raw signed integer.
        /// </summary>
        private void btnRead_CellDiffVoltProtect_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2640, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CellDiffVoltProtect.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2641 as an unscaled signed integer.
        /// </summary>
        private void btnRead_CellDiffVoltProtectRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2641, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CellDiffVoltProtectRe.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2642 as an unscaled signed integer.
        /// </summary>
        private void btnRead_CellDiffVoltProtectDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2642, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CellDiffVoltProtectDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2643 as an unscaled signed integer, ending the 0x2640 block.
        /// </summary>
        private void btnRead_CellDiffVoltProtectReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2643, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CellDiffVoltProtectReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A4C through LowTemp with F1 display. The CLTemp group uses 0x2A4C to
        /// 0x2A4F and 0x264C to 0x264F, with temperatures in the first two slots and integers in
        /// the last two.
        /// </summary>
        private void btnRead_CLTempHighAlarm_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A4C, 1);
            if (response != null && response.Length == 2)
            {
                double CLTempHighAlarm = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighAlarm.Text = CLTempHighAlarm.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A4D through LowTemp and shows one decimal place.
        /// </summary>
        private void btnRead_CLTempHighAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A4D, 1);
            if (response != null && response.Length == 2)
            {
                double CLTempHighAlarmRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighAlarmRe.Text = CLTempHighAlarmRe.ToString("F1");
                });
            }
        }


        /// <summary>
        /// Reads register 0x2A4E as an unscaled signed integer.
        /// </summary>
        private void btnRead_CLTempHighAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A4E, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A4F as an unscaled signed integer.
        /// </summary>
        private void btnRead_CLTempHighAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A4F, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x264C through LowTemp, the protect counterpart of 0x2A4C.
        /// </summary>
        private void btnRead_CLTempHighProtect_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x264C, 1);
            if (response != null && response.Length == 2)
            {
                double CLTempHighProtect = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighProtect.Text = CLTempHighProtect.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x264D through LowTemp with F1 formatting.
        /// </summary>
        private void btnRead_CLTempHighProtectRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x264D, 1);
            if (response != null && response.Length == 2)
            {
                double CLTempHighProtectRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighProtectRe.Text = CLTempHighProtectRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x264E and shows the signed integer unscaled.
        /// </summary>
        private void btnRead_CLTempHighProtectDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x264E, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighProtectDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x264F and shows the signed integer unscaled.
        /// </summary>
        private void btnRead_CLTempHighProtectReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x264F, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_CLTempHighProtectReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A2C through LowTemp. The EnvirTemp high and low groups together fill
        /// 0x2A2C to 0x2A33 and 0x262C to 0x2633, four registers each.
        /// </summary>
        private void btnRead_EnvirTempHighAlarm_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A2C, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempHighAlarm = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighAlarm.Text = EnvirTempHighAlarm.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A2D through LowTemp and shows one decimal place.
        /// </summary>
        private void btnRead_EnvirTempHighAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A2D, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempHighAlarmRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighAlarmRe.Text = EnvirTempHighAlarmRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A2E as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempHighAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A2E, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A2F as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempHighAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A2F, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x262C through LowTemp, pairing with 0x2A2C.
        /// </summary>
        private void btnRead_EnvirTempHighProtect_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x262C, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempHighProtect = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighProtect.Text = EnvirTempHighProtect.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x262D through LowTemp with F1 formatting.
        /// </summary>
        private void btnRead_EnvirTempHighProtectRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x262D, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempHighProtectRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighProtectRe.Text = EnvirTempHighProtectRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x262E as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempHighProtectDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x262E, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighProtectDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x262F as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempHighProtectReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x262F, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempHighProtectReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A30 through LowTemp. It follows directly after 0x2A2F, so the low
        /// group continues the high group's addresses.
        /// </summary>
        private void btnRead_EnvirTempLowAlarm_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A30, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempLowAlarm = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowAlarm.Text = EnvirTempLowAlarm.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A31 through LowTemp and shows one decimal place.
        /// </summary>
        private void btnRead_EnvirTempLowAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A31, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempLowAlarmRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowAlarmRe.Text = EnvirTempLowAlarmRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A32 as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempLowAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A32, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A33 as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempLowAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A33, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2630 through LowTemp, pairing with 0x2A30.
        /// </summary>
        private void btnRead_EnvirTempLowProtect_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2630, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempLowProtect = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowProtect.Text = EnvirTempLowProtect.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2631 through LowTemp with F1 formatting.
        /// </summary>
        private void btnRead_EnvirTempLowProtectRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2631, 1);
            if (response != null && response.Length == 2)
            {
                double EnvirTempLowProtectRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowProtectRe.Text = EnvirTempLowProtectRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2632 as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempLowProtectDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2632, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowProtectDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2633 as an unscaled signed integer.
        /// </summary>
        private void btnRead_EnvirTempLowProtectReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2633, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_EnvirTempLowProtectReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A28 through LowTemp. The PowerTemp group uses 0x2A28 to 0x2A2B and
        /// 0x2628 to 0x262B, just below the EnvirTemp addresses.
        /// </summary>
        private void btnRead_PowerTempHighAlarm_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A28, 1);
            if (response != null && response.Length == 2)
            {
                double PowerTempHighAlarm = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighAlarm.Text = PowerTempHighAlarm.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A29 through LowTemp and shows one decimal place.
        /// </summary>
        private void btnRead_PowerTempHighAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A29, 1);
            if (response != null && response.Length == 2)
            {
                double PowerTempHighAlarmRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighAlarmRe.Text = PowerTempHighAlarmRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// This handler comes before the Delay handler in the file but reads the later register,
        /// 0x2A2B. Its text box depends only on the address used here, not on where the method
        /// sits.
        /// </summary>
        private void btnRead_PowerTempHighAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A2B, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A2A as an unscaled signed integer.
        /// </summary>
        private void btnRead_PowerTempHighAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A2A, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2628 through LowTemp, pairing with 0x2A28.
        /// </summary>
        private void btnRead_PowerTempHighProtect_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2628, 1);
            if (response != null && response.Length == 2)
            {
                double PowerTempHighProtect = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighProtect.Text = PowerTempHighProtect.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2629 through LowTemp with F1 formatting.
        /// </summary>
        private void btnRead_PowerTempHighProtectRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2629, 1);
            if (response != null && response.Length == 2)
            {
                double PowerTempHighProtectRe = LowTemp(response, 0);
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighProtectRe.Text = PowerTempHighProtectRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x262A as an unscaled signed integer.
        /// </summary>
        private void btnRead_PowerTempHighProtectDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x262A, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighProtectDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x262B as an unscaled signed integer.
        /// </summary>
        private void btnRead_PowerTempHighProtectReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x262B, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_PowerTempHighProtectReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A08 and divides the signed 16-bit value by ten, so the display always
        /// has one decimal place. Bytes 0x00, 0x7B give 123 and show as 12.3, while 0xFF, 0x85 give
        /// -123 and show as -12.3.
        /// </summary>
        private void btnRead_ChgOCAlarm_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A08, 1);
            if (response != null && response.Length == 2)
            {
                // The cast to short comes before the division, so the sign is fixed first.
                // Dividing by 10.0 rather than 10 forces floating-point division, since integer
                // division would turn 123 into 12 and lose the tenths.
                double ChgOCAlarm = ((short)(response[0] << 8 | response[1])) / 10.0;
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_ChgOCAlarm.Text = ChgOCAlarm.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A09 with the same tenth scaling: bytes 0x01, 0xF4 give 500 and show as
        /// 50.0.
        /// </summary>
        private void btnRead_ChgOCAlarmRe_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A09, 1);
            if (response != null && response.Length == 2)
            {
                double ChgOCAlarmRe = ((short)(response[0] << 8 | response[1])) / 10.0;
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_ChgOCAlarmRe.Text = ChgOCAlarmRe.ToString("F1");
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A0A and, unlike the two ChgOC values above, shows it unscaled as a
        /// plain signed integer.
        /// </summary>
        private void btnRead_ChgOCAlarmDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A0A, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_ChgOCAlarmDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2A0B as an unscaled signed integer.
        /// </summary>
        private void btnRead_ChgOCAlarmReDelay_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2A0B, 1);
            if (response != null && response.Length == 2)
            {
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_ChgOCAlarmReDelay.Text = ((short)(response[0] << 8 | response[1])).ToString();
                });
            }
        }

        /// <summary>
        /// Reads register 0x2608, the protect counterpart of 0x2A08, with the same divide-by-ten
        /// decoding and F1 display.
        /// </summary>
        private void btnRead_ChgOCProtect1_Click(object sender, EventArgs e)
        {
            byte[] response = modbusRTU.ReadKeepRegisters(GetCurrentSlaveId(), 0x2608, 1);
            if (response != null && response.Length == 2)
            {
                double ChgOCProtect1 = ((short)(response[0] << 8 | response[1])) / 10.0;
                this.Invoke((MethodInvoker)delegate
                {
                    txtb_ChgOCProtect1.Text = ChgOCProtect1.ToString("F1");
                });
            }
        }

        #endregion
    }
}
