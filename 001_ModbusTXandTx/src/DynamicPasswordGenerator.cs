using System;
using System.Security.Cryptography;
using System.Text;

namespace ModbusTXandTx
{
    /// <summary>
    /// 每日动态密码：由当天日期导出，同一天内不变，第二天即换。
    /// </summary>
    public static class DynamicPasswordGenerator
    {
        public static string GenerateDailyPassword()
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes("BMS-" + DateTime.Today.ToString("yyyyMMdd")));
                // Six digits taken from the hash of the date.
                return (BitConverter.ToUInt32(hash, 0) % 1000000).ToString("D6");
            }
        }
    }
}
