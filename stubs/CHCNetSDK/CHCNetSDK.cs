// Stand-in for the network camera SDK (HCNetSDK.dll and its C# wrapper class CHCNetSDK), a device that
// cannot be had here. Only the calls 收购检斤 (Frm_ComPur) makes: init/cleanup, login/logout and JPEG
// capture. A login with well-formed parameters is accepted; a capture on a logged-in user writes a blank
// placeholder JPEG to the asked path. Failures set the SDK's last-error code as the real one does.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace WeightSysDB
{
    public class CHCNetSDK
    {
        public const int NET_DVR_NOERROR = 0;
        public const int NET_DVR_NOINIT = 3;
        public const int NET_DVR_PARAMETER_ERROR = 17;
        public const int NET_DVR_CREATEFILE_ERROR = 34;
        public const int NET_DVR_USERNOTEXIST = 47;

        public struct NET_DVR_JPEGPARA
        {
            public ushort wPicSize;
            public ushort wPicQuality;
        }

        public struct NET_DVR_DEVICEINFO_V30
        {
            public byte byChanNum;
            public byte byStartChan;
        }

        private static bool initialized;
        private static uint lastError;
        private static int nextUserID;
        private static readonly Dictionary<int, NET_DVR_DEVICEINFO_V30> users = new Dictionary<int, NET_DVR_DEVICEINFO_V30>();

        public static bool NET_DVR_Init()
        {
            initialized = true;
            lastError = NET_DVR_NOERROR;
            return true;
        }

        public static bool NET_DVR_Cleanup()
        {
            if (!initialized)
            {
                lastError = NET_DVR_NOINIT;
                return false;
            }
            users.Clear();
            initialized = false;
            lastError = NET_DVR_NOERROR;
            return true;
        }

        public static uint NET_DVR_GetLastError()
        {
            return lastError;
        }

        // Returns the user ID (>= 0) or -1. The device answers with one channel, numbered from 1.
        public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo)
        {
            // In this stub, any parseable IP, valid port and non-empty user name log in without
            // contacting a device or checking the password. The HCNetSDK library connects and
            // fails on a wrong login or unreachable device.
            if (!initialized)
            {
                lastError = NET_DVR_NOINIT;
                return -1;
            }
            IPAddress ip;
            if (!IPAddress.TryParse(sDVRIP ?? "", out ip) || wDVRPort <= 0 || wDVRPort > 65535 || string.IsNullOrEmpty(sUserName))
            {
                lastError = NET_DVR_PARAMETER_ERROR;
                return -1;
            }
            lpDeviceInfo.byStartChan = 1;
            lpDeviceInfo.byChanNum = 1;
            int id = nextUserID++;
            users[id] = lpDeviceInfo;
            lastError = NET_DVR_NOERROR;
            return id;
        }

        public static bool NET_DVR_Logout(int iUserID)
        {
            if (!users.Remove(iUserID))
            {
                lastError = NET_DVR_USERNOTEXIST;
                return false;
            }
            lastError = NET_DVR_NOERROR;
            return true;
        }

        /// <summary>
        /// In this stub, capture ignores lpJpegPara and writes a blank white 352×288 JPEG. The
        /// HCNetSDK library saves a camera frame at the size and quality that lpJpegPara asks for.
        /// </summary>
        public static bool NET_DVR_CaptureJPEGPicture(int lUserID, int lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName)
        {
            NET_DVR_DEVICEINFO_V30 info;
            if (!users.TryGetValue(lUserID, out info))
            {
                lastError = NET_DVR_USERNOTEXIST;
                return false;
            }
            if (lChannel < info.byStartChan || lChannel >= info.byStartChan + info.byChanNum || string.IsNullOrEmpty(sPicFileName))
            {
                lastError = NET_DVR_PARAMETER_ERROR;
                return false;
            }
            try
            {
                using (Bitmap bmp = new Bitmap(352, 288))
                using (Graphics g = Graphics.FromImage(bmp))
                using (FileStream fs = new FileStream(sPicFileName, FileMode.Create, FileAccess.Write))
                {
                    g.Clear(Color.White);
                    bmp.Save(fs, ImageFormat.Jpeg);
                }
            }
            catch (IOException)
            {
                lastError = NET_DVR_CREATEFILE_ERROR;
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                lastError = NET_DVR_CREATEFILE_ERROR;
                return false;
            }
            lastError = NET_DVR_NOERROR;
            return true;
        }
    }
}
