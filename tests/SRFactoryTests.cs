/*
 * xUnit tests of SRFactory: two-argument calls share one object that takes the newest values, the
 * three-argument call gives a separate object, and the factory yields null until the function DLL
 * sits in the application folder, checked in a fresh AppDomain.
 */
using System;
using System.IO;
using Xunit;

namespace SellaVia.SoftReg.Tests
{
    public class SRFactoryTests
    {
        private const string FunctionClass = "SellaVia.SoftReg.Function.HDSoftReg";

        [Fact]
        public void SoftRegKeepsOneObjectAndSetsTheNewestValues()
        {
            IHDSoftReg first = SRFactory.SoftReg("id1", "key1");
            Assert.Equal(FunctionClass, first.GetType().FullName);
            Assert.Equal("id1", first.ProgramID);
            Assert.Equal("key1", first.GeneralKey);

            IHDSoftReg second = SRFactory.SoftReg("id2", "key2");
            // Because the reference is shared, first now reports id2 and key2 as well.
            Assert.Same(first, second);
            Assert.Equal("id2", second.ProgramID);
            Assert.Equal("key2", second.GeneralKey);
            Assert.Same(first, SRFactory.SoftReg());
        }

        [Fact]
        public void SoftReg3rdPartyIsItsOwnObjectHoldingAllThreeValues()
        {
            IHDSoftReg3rdParty softReg = SRFactory.SoftReg("id", "key", "Setup name");
            Assert.Equal(FunctionClass, softReg.GetType().FullName);
            Assert.Equal("id", softReg.ProgramID);
            Assert.Equal("key", softReg.GeneralKey);
            Assert.Equal("Setup name", softReg.ProgramName3rdParty);
            // The parameterless call gives the shared object, which must differ from the
            // third-party one.
            Assert.NotSame(SRFactory.SoftReg(), softReg);
        }

        [Fact]
        public void SoftRegGivesNullWithoutTheFunctionLibraryAndLoadsItOnceItIsThere()
        {
            string here = AppDomain.CurrentDomain.BaseDirectory;
            // A random folder keeps runs apart and lets the new domain see only the copied files.
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The tests DLL is copied so the new domain can resolve LoadSoftReg, and the function
            // DLL is left out for the first check.
            foreach (string file in new[] { "SellaVia.SoftReg.dll", "SellaVia.SoftReg.Tests.dll" })
            {
                File.Copy(Path.Combine(here, file), Path.Combine(folder, file));
            }
            // The new domain has its own statics, so objects made by other tests are not seen.
            AppDomain domain = AppDomain.CreateDomain("SoftReg", null, new AppDomainSetup { ApplicationBase = folder });
            try
            {
                domain.DoCallBack(LoadSoftReg);
                Assert.Equal("null", domain.GetData("loaded"));
                // A second call in the same domain shows that an earlier null result does not
                // block a later load.
                File.Copy(Path.Combine(here, "SellaVia.SoftReg.Function.dll"), Path.Combine(folder, "SellaVia.SoftReg.Function.dll"));
                domain.DoCallBack(LoadSoftReg);
                Assert.Equal(FunctionClass, domain.GetData("loaded"));
            }
            finally
            {
                AppDomain.Unload(domain);
                Directory.Delete(folder, true);
            }
        }

        private static void LoadSoftReg()
        {
            IHDSoftReg softReg = SRFactory.SoftReg();
            // A string crosses the domain boundary by value.
            AppDomain.CurrentDomain.SetData("loaded", softReg == null ? "null" : softReg.GetType().FullName);
        }
    }
}
