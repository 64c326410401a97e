/*
 * Command-line demo that builds a registration object from a program ID and general key, plus an
 * optional third-party program name, prints its class and values, then prints what Check()
 * returns. It exits 1 on too few arguments or a null factory result, otherwise 0.
 */
namespace SellaVia.SoftReg.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                System.Console.WriteLine("usage: SellaVia.SoftReg.Example PROGRAMID GENERALKEY [PROGRAMNAME3RDPARTY]");
                return 1;
            }
            // Only the three-argument overload is used when a third argument exists, and the cast
            // further down relies on that.
            IHDSoftReg softReg = args.Length > 2 ? SRFactory.SoftReg(args[0], args[1], args[2]) : SRFactory.SoftReg(args[0], args[1]);
            if (softReg == null)
            {
                System.Console.WriteLine("No SellaVia.SoftReg.Function.dll beside SellaVia.SoftReg.dll: SRFactory gave null.");
                return 1;
            }
            System.Console.WriteLine("Class: " + softReg.GetType().FullName);
            System.Console.WriteLine("ProgramID: " + softReg.ProgramID);
            System.Console.WriteLine("GeneralKey: " + softReg.GeneralKey);
            if (args.Length > 2)
            {
                System.Console.WriteLine("ProgramName3rdParty: " + ((IHDSoftReg3rdParty)softReg).ProgramName3rdParty);
            }
            // The exit code does not depend on whether Check() passes.
            System.Console.WriteLine("Check(): " + softReg.Check());
            return 0;
        }
    }
}
