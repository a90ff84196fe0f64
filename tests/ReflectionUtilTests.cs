/*
 * Scans the test assembly's folder for OCRFactory types and expects AbbyyFactory alone, named
 * after AbbyyOCR's type.
 */
using System;
using System.IO;
using System.Linq;
using OCR;
using Xunit;

namespace Tests
{
    public class ReflectionUtilTests
    {
        /// <summary>
        /// The test's folder holds OCR.dll beside native and managed files of other kinds.
        /// </summary>
        [Fact]
        public void FindsEngineFactoriesAndSkipsOtherFiles()
        {
            var folder = Path.GetDirectoryName(typeof(AbbyyFactory).Assembly.Location);
            // A native library sits in the folder, so the scan must pass over files that are not
            // managed assemblies.
            Assert.True(File.Exists(Path.Combine(folder, "libFREngine.so")));

            var factories = ReflectionUtil.Plugins(folder, typeof(OCRFactory), null).Cast<OCRFactory>().ToList();

            var factory = Assert.Single(factories);
            Assert.IsType<AbbyyFactory>(factory);
            Assert.Equal(typeof(AbbyyOCR).ToString(), factory.Name);
            Assert.Null(OCREnumerator.CreateEngine(factory.Name));
        }
    }
}
