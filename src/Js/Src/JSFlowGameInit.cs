/*
 * Runs startup checks, initialises ALDAREX and defers message setup until login. When VersionMgr
 * is enabled, the script number from CallJSApi.GetJsNum is matched against the '|'-separated
 * jsonmd5 list of the current version. On a device build whose tag is neither fb nor tw, the MD5
 * of the first 128 bytes of libmono.so is matched against fixed hashes. A failed match does not
 * stop startup at once. Instead it registers a MSG_REQUEST_END handler that logs an error and then
 * spins forever, so the freeze comes at the next request end. ALDAREX.Init runs after the checks
 * in every case that does not hang.
 */
using Ixlarel.Asset;
using Ixlarel.Net;
using System;
using UnityEngine;
using CEvent;

namespace JS.Src
{
    /// <summary>
    /// Runs the startup script and native library checks, initialises ALDAREX, and defers network
    /// setup until login.
    /// </summary>
    public class JSFlowGameInit
    {
        /// <summary>
        /// Linear scan using string ==, so matching is ordinal and case-sensitive. A null array
        /// throws.
        /// </summary>
        public bool IsContainsValue(string[] targetArr, string value)
        {
            for (int i = 0; i < targetArr.Length; i++)
            {
                if (targetArr[i] == value)
                {
                    return true;
                }
            }
            return false;
        }

        public void Init()
        {
            EDebug.Log("JSFlowGameInit.Init() start");

            try
            {
                //只有线上包会开启检查
                if (VersionMgr.enabled)
                {
                    // The results "-1" and "-2" skip the comparison, as does an empty jsonmd5
                    // list. Any other value must equal one of the '|'-separated entries.
                    string checkCode = CallJSApi.GetJsNum();
                    EDebug.Log(EString.EFormat("js:{0} jm:{1}", checkCode, VersionMgr.Instance.currentVS.jsonmd5));
                    if (checkCode != "-1" && checkCode != "-2")
                    {
                        if (!string.IsNullOrEmpty(VersionMgr.Instance.currentVS.jsonmd5) && !IsContainsValue(JSUtil.SplitStr(VersionMgr.Instance.currentVS.jsonmd5, '|'), checkCode))
                        {
                            // The infinite loop is placed in an event handler rather than run
                            // here, so Init finishes and the calling thread blocks only when
                            // MSG_REQUEST_END is raised.
                            ZEventCenter.AddEventListener("MSG_REQUEST_END", delegate (ZEvent ev)
                            {
                                EDebug.LogError(Application.identifier + "|fatal error|21  ");
                                while (true)
                                {
                                }
                            });
                        }
                    }
                }

                if (!Application.isEditor && VersionMgr.enabled)
                {
                    if (!Application.isEditor && VersionMgr.Instance.vsTag.type != VSType.fb && VersionMgr.Instance.vsTag.type != VSType.tw)
                    {
                        try
                        {
                            // nativeLibraryDir is read from the current activity's ApplicationInfo
                            // through UnityPlayer. The library file is checked only if it exists
                            // there.
                            using (var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
                            {
                                AndroidJavaObject activity = CallJSApi.GetJavaStaticAJO(unityPlayer, ("currentActivity"));

                                AndroidJavaObject aj = CallJSApi.CallJavaAJO(activity, "getApplicationInfo");

                                string libdir = CallJSApi.GetJavaString(aj, "nativeLibraryDir");
                                if (System.IO.File.Exists(libdir + "/libmono.so"))
                                {
                                    MHFileStream file = MHFileStream.FileOpenRead(libdir + "/libmono.so");
                                    // Only the first 128 bytes are read and hashed. The file
                                    // handle is closed before hashing.
                                    byte[] temp = file.Read(0, 128);
                                    file.Close();
                                    file.Dispose();
                                    file = null;
                                    // The bytes are unsigned, so this test passes when any of the
                                    // first three bytes is non-zero. Otherwise no hash is
                                    // compared.
                                    if (temp[0] + temp[1] + temp[2] > 0)
                                    {
                                        string somd5 = Util.GetMD5(temp);
                                        EDebug.Log(somd5);
                                        if (somd5 != "993ddd05553b02a9caae088d1c96db37" &&
                                            somd5 != "db7520e379b9c2bcf4b8b67446f483c5" &&
                                            somd5 != "901b6fd3472bfc1333f9c4c687453253" && somd5 != "a23fa41e96d49bc2c21f006d612a4865")
                                        {
                                            ZEventCenter.AddEventListener("MSG_REQUEST_END", delegate (ZEvent ev)
                                            {
                                                EDebug.Log(somd5);
                                                EDebug.LogError(Application.identifier + "|fatal error|1  ");
                                                while (true)
                                                {
                                                }
                                            });
                                        }
                                        else
                                        {
                                            EDebug.Log("获取到so文件、验证通过");
                                        }
                                    }
                                    temp = null;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            EDebug.LogError(e.ToString());
                            try
                            {
                                while (true)
                                {
                                }
                            }
                            catch (Exception e1)
                            {
                                EDebug.Log(e1);
                                while (true)
                                {
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                EDebug.LogError(e.ToString());
            }

            EDebug.Log("ALDAREX.Init start");

            ALDAREX.Init(true);


            EDebug.Log("ALDAREX.Init end");

            // Message initialisation waits for LOGIN_SERVER rather than running during Init.
            CEvent.ZEventCenter.AddEventListener("LOGIN_SERVER", ConnectSever);
        }

        private void ConnectSever(CEvent.ZEvent ev)
        {
            // The handler removes itself before initialising, so a later LOGIN_SERVER event does
            // not run MsgInit.Initialize a second time.
            CEvent.ZEventCenter.RemoveEventListener("LOGIN_SERVER", ConnectSever);

            MsgInit.Initialize();
        }
    }
}
