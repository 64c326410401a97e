namespace SellaVia.SoftReg
{
    public class SRFactory
    {

        private static IHDSoftReg _SoftReg = null;
        private static IHDSoftReg3rdParty _SoftReg3rdParty = null;

        /// <summary>
        /// All members are static; an instance holds no state.
        /// </summary>
        public SRFactory() { }

        /// <summary>
        /// Retrieves an IHDSoftReg interface, representing the SoftReg dll.
        ///     This method is to access SoftReg functionalities directly.
        /// </summary>
        /// <returns>IHDSoftReg interface object.</returns>
        public static IHDSoftReg SoftReg()
        {
            // A null result is not kept, so each later call tries to load the library again.
            if (_SoftReg == null)
            {
                _SoftReg = LoadSoftReg();
            }
            return _SoftReg;
        }

        /// <summary>
        /// Retrieves an IHDSoftReg interface, representing the SoftReg dll.
        /// </summary>
        /// <param name="programID">programID to use</param>
        /// <param name="generalKey">generalKey to use</param>
        /// <returns>IHDSoftReg interface object.</returns>
        public static IHDSoftReg SoftReg(string programID, string generalKey)
        {
            if (_SoftReg == null)
            {
                _SoftReg = LoadSoftReg();
            }
            // The single shared instance is reconfigured on every call, so all holders see the
            // most recent ProgramID and GeneralKey.
            if (_SoftReg != null)
            {
                _SoftReg.ProgramID = programID;
                _SoftReg.GeneralKey = generalKey;
            }
            return _SoftReg;
        }

        /// <summary>
        /// Retrieves an IHDSoftReg3rdParty interface, representing the SoftReg dll.
        /// </summary>
        /// <param name="programID">programID to use</param>
        /// <param name="generalKey">generalKey to use</param>
        /// <param name="programName3rdParty">the complete Setup name of the 3rd party program requesting the key update</param>
        /// <returns>IHDSoftReg3rdParty interface object.</returns>
        public static IHDSoftReg3rdParty SoftReg(string programID, string generalKey, string programName3rdParty)
        {
            // This cache is separate from _SoftReg, so the 3rd-party object is a different
            // instance from the one returned by the other overloads.
            if (_SoftReg3rdParty == null)
            {
                _SoftReg3rdParty = LoadSoftReg3rdParty();
            }
            if (_SoftReg3rdParty != null)
            {
                _SoftReg3rdParty.ProgramID = programID;
                _SoftReg3rdParty.GeneralKey = generalKey;
                _SoftReg3rdParty.ProgramName3rdParty = programName3rdParty;
            }
            return _SoftReg3rdParty;
        }

        private static IHDSoftReg3rdParty LoadSoftReg3rdParty()
        {
            string sAssemblyFile = new System.Uri(typeof(SRFactory).Assembly.CodeBase).LocalPath;
            string sFunctionLibFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sAssemblyFile), "SellaVia.SoftReg.Function.dll");
            if (System.IO.File.Exists(sFunctionLibFile))
            {
                System.Type[] objTypes = System.Reflection.Assembly.LoadFrom(sFunctionLibFile).GetTypes();
                foreach (System.Type objType in objTypes)
                {
                    if (objType.IsClass)
                    {
                        // The match is by simple interface name only. The first class in GetTypes
                        // order that has an interface with this name wins.
                        if (objType.GetInterface(typeof(IHDSoftReg3rdParty).Name) != null)
                        {
                            return (IHDSoftReg3rdParty)System.Activator.CreateInstance(objType);
                        }
                    }
                }
            }
            return null;
        }

        private static IHDSoftReg LoadSoftReg()
        {
            string sAssemblyFile = new System.Uri(typeof(SRFactory).Assembly.CodeBase).LocalPath;
            string sFunctionLibFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sAssemblyFile), "SellaVia.SoftReg.Function.dll");
            if (System.IO.File.Exists(sFunctionLibFile))
            {
                // Load and type errors from LoadFrom or GetTypes are not caught and reach the
                // caller.
                System.Type[] objTypes = System.Reflection.Assembly.LoadFrom(sFunctionLibFile).GetTypes();
                foreach (System.Type objType in objTypes)
                {
                    if (objType.IsClass)
                    {
                        // Because IHDSoftReg3rdParty extends IHDSoftReg, a class implementing the
                        // 3rd-party interface also matches here. Which class is picked depends on
                        // type order.
                        if (objType.GetInterface(typeof(IHDSoftReg).Name) != null)
                        {
                            // CreateInstance needs a public parameterless constructor on the found
                            // class.
                            return (IHDSoftReg)System.Activator.CreateInstance(objType);
                        }
                    }
                }
            }
            return null;
        }

    }
}
