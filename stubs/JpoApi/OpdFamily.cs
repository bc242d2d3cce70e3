// Replacement for the patent office API client library (namespace JpoApi): the patent family and the
// family list from the One Portal Dossier part of the API, for an id such as JP.2020123456.A.
using System.Collections.Generic;

namespace JpoApi
{
    public class OpdNumber
    {
        public string documentNumber { get; set; } = "";
        public string date { get; set; } = "";
    }

    public class OpdFamily : ApiResponse
    {
        public class CFamilyItem
        {
            public OpdNumber applicationNumber { get; set; } = new OpdNumber();
        }

        public class CFamily
        {
            public List<CFamilyItem> familyItemLists { get; set; } = new List<CFamilyItem>();
        }

        public class CFamilyData
        {
            public List<CFamily> familyLists { get; set; } = new List<CFamily>();
        }

        public class CFamilyResult
        {
            public CFamilyData familyData { get; set; }
        }

        public CFamilyResult m_resultXML { get; private set; } = new CFamilyResult();

        public OpdFamily(string type, string id, string token)
        {
            m_resultXML = GetData("/opdapi/patent/v1/family/" + type + "/" + id, token)?.ToObject<CFamilyResult>() ?? m_resultXML;
        }
    }

    public class OpdFamilyList : ApiResponse
    {
        public class CFamilyListMember
        {
            public OpdNumber applicationNumber { get; set; } = new OpdNumber();
            public List<OpdNumber> publicationNumberList { get; set; } = new List<OpdNumber>();
            public List<OpdNumber> registrationNumberList { get; set; } = new List<OpdNumber>();
        }

        public class CFamilyListData
        {
            public List<CFamilyListMember> familyLists { get; set; } = new List<CFamilyListMember>();
        }

        public class CFamilyListResult
        {
            public CFamilyListData familyListData { get; set; }
        }

        public CFamilyListResult m_resultXML { get; private set; } = new CFamilyListResult();

        public OpdFamilyList(string type, string id, string token)
        {
            m_resultXML = GetData("/opdapi/patent/v1/family_list/" + type + "/" + id, token)?.ToObject<CFamilyListResult>() ?? m_resultXML;
        }
    }
}
