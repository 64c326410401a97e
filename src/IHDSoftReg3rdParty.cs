/*
 * Extends the registration contract with a settable third-party program name, an exit code, and a
 * settings check taking that name.
 */
namespace SellaVia.SoftReg
{
    public interface IHDSoftReg3rdParty : IHDSoftReg
    {
        string ProgramName3rdParty
        {
            get;
            set;
        }
        bool CheckFromSettings(int waitingPeriod, string ProgramName3rdParty = "");
        int ExitCode
        {
            get;
			set;
        }

    }
}
