// Stand-in for the maker's SellaVia.SoftReg.Function.dll, the registration engine that SRFactory
// loads. It keeps the values it is given and refuses every licence check; it makes no keys.
namespace SellaVia.SoftReg.Function
{
    public class HDSoftReg : IHDSoftReg3rdParty
    {
        public string ProgramID { get; set; }
        public string GeneralKey { get; set; }
        public string Answerkey { get; set; }
        public string ProgramName3rdParty { get; set; }
        public int ExitCode { get; set; }
        public string Requestkey { get { return ""; } }
        public int RemainingTerm { get { return 0; } }
        public System.DateTime ExpirationDate { get { return System.DateTime.MinValue; } }
        public bool IsOk { get { return false; } }
        public bool IsKeysOk { get { return false; } }
        public bool IsDateOk { get { return false; } }
        public bool IsDemoVersion { get { return true; } }

        public string GetAnswerKeyForeign(string foreignRequestKey, System.DateTime expirationDate) { return ""; }
        public bool Check() { return false; }
        public bool Check(string answerKey) { return false; }
        public bool CheckFromSettings() { return false; }
        public bool CheckFromSettings(int waitingPeriod) { return false; }
        public bool CheckFromSettings(int waitingPeriod, string ProgramName3rdParty = "") { return false; }
        public void Save() { }
        public void Save(string FileName) { }
    }
}
