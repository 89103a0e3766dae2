namespace DalnoZa.Data.Sql
{
    /// <summary>
    /// Check-in and check-out agreements share this table; the key is AgreementId with
    /// AgreementType (set in DaldeVik).
    /// </summary>
    public class CheckInAgreement
    {
        public int AgreementId { get; set; }
        public AgreementType AgreementType { get; set; }
        public string Title { get; set; }
        public string URL { get; set; }
        public string AgreeText { get; set; }
        public bool AgreeToContinue { get; set; }
        public int DisplayOrder { get; set; }
    }
}
