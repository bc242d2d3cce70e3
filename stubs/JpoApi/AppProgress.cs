// Replacement for the patent office API client library (namespace JpoApi): an application's case
// history and bibliography (app_progress).
using System.Linq;

namespace JpoApi
{
    public class AppProgress : ApiResponse
    {
        public class CDocumentList
        {
            public string documentNumber { get; set; } = "";
            public string documentDescription { get; set; } = "";
            public string legalDate { get; set; } = "";
        }

        public class CBibliographyInformation
        {
            public string numberType { get; set; } = "";
            public string number { get; set; } = "";
            public CDocumentList[] documentList { get; set; } = new CDocumentList[0];
        }

        public class CPriorityRightInformation
        {
            public string parisPriorityApplicationNumber { get; set; } = "";
            public string parisPriorityCountryCd { get; set; } = "";
            public string parisPriorityDate { get; set; } = "";
            public string nationalPriorityLawCd { get; set; } = "";
            public string nationalPriorityApplicationNumber { get; set; } = "";
            public string nationalPriorityInternationalApplicationNumber { get; set; } = "";
            public string nationalPriorityDate { get; set; } = "";
        }

        public class CParentApplicationInformation
        {
            public string parentApplicationNumber { get; set; } = "";
            public string filingDate { get; set; } = "";
        }

        public class CDivisionalApplicationInformation
        {
            public string applicationNumber { get; set; } = "";
            public string ADPublicationNumber { get; set; } = "";
            public string ADNationalPublicationNumber { get; set; } = "";
            public string registrationNumber { get; set; } = "";
            public string internationalApplicationNumber { get; set; } = "";
            public string internationalPublicationNumber { get; set; } = "";
            public string erasureIdentifier { get; set; } = "";
            public string expireDate { get; set; } = "";
            public string disappearanceDate { get; set; } = "";
            public string divisionalGeneration { get; set; } = "";
        }

        public class CData
        {
            public string applicationNumber { get; set; } = "";
            public string inventionTitle { get; set; } = "";
            public string filingDate { get; set; } = "";
            public string internationalApplicationNumber { get; set; } = "";
            public string ADPublicationNumber { get; set; } = "";
            public string publicationDate { get; set; } = "";
            public string internationalPublicationNumber { get; set; } = "";
            public string internationalPublicationDate { get; set; } = "";
            public string nationalPublicationNumber { get; set; } = "";
            public string registrationNumber { get; set; } = "";
            public string registrationDate { get; set; } = "";
            public string expireDate { get; set; } = "";
            public CPriorityRightInformation[] priorityRightInformation { get; set; } = new CPriorityRightInformation[0];
            public CParentApplicationInformation parentApplicationInformation { get; set; }
            public CDivisionalApplicationInformation[] divisionalApplicationInformation { get; set; } = new CDivisionalApplicationInformation[0];
            public CBibliographyInformation[] bibliographyInformation { get; set; } = new CBibliographyInformation[0];
        }

        public CData m_data { get; private set; }

        /// <summary>An empty token means: get one with the stored account.</summary>
        public AppProgress(string number, string token)
        {
            if (token.Length == 0)
            {
                using (Account account = new Account())
                using (AccessToken accessToken = new AccessToken(account.m_id, account.m_password, account.m_path))
                {
                    token = accessToken.m_access_token.access_token;
                }
            }
            m_data = GetData("/api/patent/v1/app_progress/" + number, token)?.ToObject<CData>();
        }

        /// <summary>The history's document with this number, or null.</summary>
        public CDocumentList cDocumentList(string documentNumber)
        {
            return m_data.bibliographyInformation.SelectMany(b => b.documentList).FirstOrDefault(d => d.documentNumber == documentNumber);
        }
    }
}
