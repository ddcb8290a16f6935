/*
 * Holds one camera's enable flag and its resolution, frame rate, codec and quality codes, and
 * turns them into the largest number of enabled cameras that setting allows. There is one rule
 * table for a master unit and one for a slave unit. The facade builds one instance per camera and
 * takes the minimum of these limits across all four cameras. A limit of 0 makes any nonzero count
 * of enabled cameras fail.
 */
using System.Linq;

namespace Camera.CameraConfigurationSetting.Model.Logic
{
    internal class CameraInfoForCheck
    {
        public int Enable { get; set; }
        public int Resolution { get; set; }
        public int FrameRate { get; set; }
        public int Codec { get; set; }
        public int Quality { get; set; }

        public CameraInfoForCheck(int enable, int resolution, int frameRate, int codec, int quality)
        {
            this.Enable = enable;
            this.Resolution = resolution;
            this.FrameRate = frameRate;
            this.Codec = codec;
            this.Quality = quality;
        }

        /// <summary>
        /// Master-unit limit. Frame rate is tested first, in the order 200, 180, then 120 or 100;
        /// any other rate falls through to the final resolution/codec rule. Example: FrameRate 180
        /// with Resolution 2 returns 1, while FrameRate 200 with Resolution 1 but Quality 3 returns
        /// 0.
        /// </summary>
        public int GetMaxCameraCount_Master()
        {
            // Enable:OFF時、ｶﾒﾗ数を4台設定可能
            if (Enable == 0)
            {
                // A disabled camera returns 4. That is at least the facade's starting limit for
                // either unit type, so a disabled camera never lowers the combined limit.
                return 4;
            }

            if (FrameRate == 200)
            {
                // 解像度：1280x720 且つ 画質：4～8 の場合、ｶﾒﾗ数を1台設定可能
                if (Resolution == 1 && (Quality == 1 || Quality == 2))
                {
                    return 1;
                }
                // 上記以外、ｶﾒﾗ数を設定不可
                else
                {
                    return 0;
                }
            }
            else if (FrameRate == 180)
            {
                // 解像度：1280x720、1920x1080 の場合、ｶﾒﾗ数を1台設定可能
                if (Resolution == 1 || Resolution == 2)
                {
                    return 1;
                }
                // 上記以外、ｶﾒﾗ数を設定不可
                else
                {
                    return 0;
                }
            }
            else if (new int[] { 120, 100 }.Contains(FrameRate))
            {
                // 解像度：640x480、1280x720 の場合
                if (Resolution == 0 || Resolution == 1)
                {
                    // 圧縮形式：Motion JEPG の場合、ｶﾒﾗ数を2台設定可能
                    if (Codec == 0)
                    {
                        return 2;
                    }
                    // 上記以外、ｶﾒﾗ数を1台設定可能
                    else
                    {
                        return 1;
                    }
                }
                // 解像度：1920x1080 の場合、ｶﾒﾗ数を1台設定可能
                else if (Resolution == 2)
                {
                    return 1;
                }
                // 上記以外、ｶﾒﾗ数を設定不可
                else
                {
                    return 0;
                }
            }

            // 上記以外
            if (Resolution == 4 && Codec != 0)
            {
                // Rates outside 200, 180, 120 and 100 land here. Resolution code 4 with any codec
                // other than 0 allows one camera; everything else allows two.
                return 1;
            }
            return 2;
        }

        /// <summary>
        /// Slave-unit limit, with the same branch order as the master version but looser rules. At
        /// 200 Quality is not checked, at 180 Resolution 0 is also accepted, and the fallback
        /// allows up to four cameras.
        /// </summary>
        public int GetMaxCameraCount_Slave()
        {
            // Enable:OFF時、ｶﾒﾗ数を4台設定可能
            if (Enable == 0)
            {
                return 4;
            }

            if (FrameRate == 200)
            {
                // 解像度：1280x720 の場合、ｶﾒﾗ数を1台設定可能
                if (Resolution == 1)
                {
                    return 1;
                }
                // 上記以外、ｶﾒﾗ数を設定不可
                else
                {
                    return 0;
                }
            }
            else if (FrameRate == 180)
            {
                // 解像度：640x480、1280x720、1920x1080 の場合、ｶﾒﾗ数を1台設定可能
                if (Resolution == 0 || Resolution == 1 || Resolution == 2)
                {
                    return 1;
                }
                // 上記以外、ｶﾒﾗ数を設定不可
                else
                {
                    return 0;
                }
            }
            else if (new int[] { 120, 100 }.Contains(FrameRate))
            {
                // 解像度：640x480、1280x720 の場合
                if (Resolution == 0 || Resolution == 1)
                {
                    // 圧縮形式：Motion JEPG の場合、ｶﾒﾗ数を2台設定可能
                    if (Codec == 0)
                    {
                        return 2;
                    }
                    // 上記以外、ｶﾒﾗ数を1台設定可能
                    else
                    {
                        return 1;
                    }
                }
                // 解像度：1920x1080 の場合、ｶﾒﾗ数を1台設定可能
                else if (Resolution == 2)
                {
                    return 1;
                }
                // 上記以外、ｶﾒﾗ数を設定不可
                else
                {
                    return 0;
                }
            }

            // 上記以外
            if (Resolution == 4 && Codec == 1)
            {
                // Unlike the master fallback, this tests Codec == 1 exactly, so Resolution 4 with
                // any other nonzero codec still gets 4.
                return 2;
            }
            return 4;
        }
    }
}
