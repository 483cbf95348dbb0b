/*
 * Builds and reads framed byte packets. cmdAdd puts a type byte and a length byte in front of an
 * optional payload and hands the result to dateAdd, which adds the 0x55 header, a length byte and
 * an XOR checksum. The other methods turn byte arrays into space-separated hex text and turn such
 * text back into bytes or characters.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System;
using System.Collections.Generic;

namespace WindowsFormsApp1
{
    class DATAPRO
    {

        /// <summary>
        /// The length byte b is written as given and is not checked against c.Length. A null c
        /// gives a body of just the two bytes.
        /// </summary>
        public byte[] cmdAdd(byte a, byte b, byte[] c)
        {


          
            if (c != null)
            {
                byte[] data = new byte[c.Length + 2];
                data[0] = a;       //a=命令类型
                data[1] = b;       //b=数据长度   
               
                c.CopyTo(data, 2);
                // Example: a=0x02, b=0x01, c={0x05} gives the body 02 01 05, which dateAdd turns
                // into 55 04 02 01 05 06.
                return dateAdd(data);
            }
            else
            {
                byte[] data1 = new byte[2];
                data1[0] = a;       //a=命令类型
                data1[1] = b;       //b=数据长度   
                return dateAdd(data1);
            }

        }
        public byte Get_CheckXor(byte[] data)   //数据校验
        {
            byte xd = 0;
            int i = 0, len = data.Length;
            for (i = 0; i < len; i++)
            {
                // XOR of every byte, so an empty array gives 0 and a byte repeated an even number
                // of times cancels out.
                xd = (byte)(xd ^ data[i]);
            }
            return xd;
        }
        public byte[] dateAdd(byte[] data)
        {
            // Layout is header, length, body, checksum, so the frame is three bytes longer than
            // the body.
            byte[] data1 = new byte[data.Length + 3];  //datal+数据头，数据长度，和校验
            data1[0] = 0x55;
            int i;
            for (i = 0; i < data.Length; i++)
            {
                data1[i + 2] = data[i];
            }

            // The checksum covers only the body, not the 0x55 header or the length byte.
            byte d = Get_CheckXor(data);
            data1[data1.Length - 1] = d;
            // Equals body length plus one, so it counts the body bytes and the checksum.
            data1[1] = (byte)(data1.Length - 2);
            return data1;
        }
        /// <summary>
        /// Writes each byte as two lowercase hex digits followed by a space, including after the
        /// last byte. The count n is not checked against arr.Length.
        /// </summary>
        public string ArrToStr(byte[] arr, int n)

        {
            string s = "";
            for (uint i = 0; i < (uint)n; i++)
            {
                if (arr[i] < 0x10)
                {
                    s = s + "0" + Convert.ToString(arr[i], 16) + " ";
                }
                else
                {

                    s = s + Convert.ToString(arr[i], 16) + " ";
                }

            }
            return s;
        }
        public string ArrToStr(byte[] arr)

        {
            string s = "";
            for (uint i = 0; i < (uint)arr.Length; i++)
            {
                if (arr[i] < 0x10)
                {
                    s = s + "0" + Convert.ToString(arr[i], 16) + " ";
                }
                else
                {

                    s = s + Convert.ToString(arr[i], 16) + " ";
                }

            }
            return s;
        }
        public string HexStringToASCII(string hexstring)
        {
            byte[] bt = HexStringToBinary(hexstring);
            // Null or empty input gives an empty string rather than an exception.
            if (bt == null) return "";
            String lin = "";
            for (int i = 0; i < bt.Length; i++)   //字节数组转换为字符串
            {
               
                // Each byte goes through decimal text and back, so every byte becomes the char
                // with that code, from 0 to 255.
                lin = lin + bt[i].ToString() + " ";
            }
            String[] ss = lin.Trim().Split(' ');    //字符串转换成字符       
            char[] charr = new char[ss.Length];
            for (int i = 0; i < charr.Length; i++)
            {
                int tmp = Convert.ToInt32(ss[i]);
                charr[i] = Convert.ToChar(tmp);
            }
            String outs = new String(charr);
            return outs;
        }
        public byte[] HexStringToBinary(string hexstring)

        {

            if ((hexstring == null) || (hexstring == "")) return null;



            // Splits on single spaces. A token that Convert.ToByte cannot read in base 16 throws.
            string[] tmpary = hexstring.Trim().Split(' ');

            byte[] buff = new byte[tmpary.Length];


            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = Convert.ToByte(tmpary[i], 16);
            }

            return buff;

        }  //16进制字符串转换为字节数组


    }
}
