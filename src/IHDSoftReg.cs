/*
 * Declares the registration contract that a class in a separately loaded library must implement,
 * pairing caller-settable identifying keys with read-only results such as the request key,
 * remaining term, expiry and status flags, plus check and save operations.
 */
namespace SellaVia.SoftReg
{
    /// <summary>
    /// SRFactory creates the first class in SellaVia.SoftReg.Function.dll that implements this
    /// interface, so that library must provide one.
    /// </summary>
    public interface IHDSoftReg
    {
        string ProgramID
        {
            get;
            set;
        }
        string GeneralKey
        {
            get;
            set;
        }
        string Answerkey
        {
            get;
            set;
        }
        /// <summary>
        /// Read-only, unlike the three keys above, so callers can obtain it but never assign it.
        /// </summary>
        string Requestkey
        {
            get;
        }
        int RemainingTerm
        {
            get;
        }
        System.DateTime ExpirationDate
        {
            get;
        }
        bool IsOk
        {
            get;
        }
        bool IsKeysOk
        {
            get;
        }
        bool IsDateOk
        {
            get;
        }
        string GetAnswerKeyForeign(string foreignRequestKey, System.DateTime expirationDate);

        bool IsDemoVersion { get; }
        bool Check();
        bool Check(string answerKey);
        bool CheckFromSettings();
        bool CheckFromSettings(int waitingPeriod);
        void Save();
        void Save(string FileName);
    }
}
