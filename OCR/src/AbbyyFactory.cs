/*
 * Shares one engine between all OCR instances it creates and counts references under a lock.
 * GetEngine loads the engine on the first call and increments the count on every call.
 * ReleaseEngine decrements the count and tears the engine down when it reaches zero. Each
 * GetEngine must therefore be paired with exactly one ReleaseEngine. The license properties read
 * the current engine and need it to be loaded.
 */
using System;
using FREngine;
using System.Runtime.InteropServices;

namespace OCR
{
    public class AbbyyFactory : OCRFactory
    {
        private object _obj = new object();
        private int _count;
        private IEngine _engine;

        public AbbyyFactory()
        {
        }

        ~AbbyyFactory()
        {
        }

        public IEngine GetEngine()
        {
            lock (_obj)
            {
                if (_engine == null)
                {
                    // Prepends the configured DLL folder to this process's PATH before the engine
                    // DLL is loaded, so the loader can find native libraries in that folder.
                    SetEnvironmentVariableA("PATH", FreConfig.GetDllFolder() + ";" + Environment.GetEnvironmentVariable("PATH"));
                    var hRes = GetEngineObject(FreConfig.GetDeveloperSN(), null, null, ref _engine);
                    FreConfig.CheckAbbyHResult(hRes);
                }
                // Counted on every call, not just the first. E.g. two instances give a count of 2,
                // and the engine survives the first release.
                _count++;
                return _engine;
            }
        }

        public void ReleaseEngine()
        {
            lock (_obj)
            {
                _count--;

                // At zero the engine is fully released. A collection and a wait for finalizers
                // then let pending releases of other engine COM objects run before
                // DeinitializeEngine. Any exception from deinitialization is swallowed.
                if (_count == 0)
                {
                    if (_engine != null)
                    {
                        Marshal.FinalReleaseComObject(_engine);
                        _engine = null;
                    }
                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                    try
                    {
                        var hRes = DeinitializeEngine();
                        Marshal.ThrowExceptionForHR(hRes);
                    }
                    catch { }
                }
            }
        }

        public OCRBase CreateInstance()
        {
            return new AbbyyOCR(this);
        }

        public string Name 
        {
            get
            {
                return (typeof(AbbyyOCR)).ToString();
            }
        }

        public bool HasLicense 
        {
            get
            {
                return _engine.CurrentLicense != null;
            }
        }

        public bool LicensTimeLimitExpired
        {
            get
            {
                // Returns true only when a relative time limit is in use and ExpirationDate
                // reports false; the date outputs are not otherwise used.
                var license = _engine.CurrentLicense;

                int year, month, day;
                year = DateTime.Today.Year;
                month = DateTime.Today.Month;
                day = DateTime.Today.Day;

                if (license.IsRelativeTimeLimitationUsed)
                {
                    if (!license.ExpirationDate(out year, out month, out day))
                        return true;
                }
                return false;
            }
        }

        [DllImport("FREngine.dll", CharSet = CharSet.Unicode)]
        private static extern int GetEngineObject(String devSN, String reserved1, String reserved2, [In, Out, MarshalAs(UnmanagedType.Interface)] ref IEngine engine);

        [DllImport("FREngine.dll", CharSet = CharSet.Unicode)]
        private static extern int DeinitializeEngine();

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern int SetEnvironmentVariableA(string lpName, string lpValue);
    }
}
