/*
 * Plain data classes hold the credentials sent for an access token, the token that comes back, and
 * an electronic receipt with its doctor, hospital, patient, diagnosis and items. Each class pairs
 * private backing fields with public lower-case, underscore-separated properties, and the property
 * names are its visible shape. Every constructor is empty, so each member stays null or zero until
 * a caller assigns it. The receipt classes nest: eReceipt_result wraps an eReceipt, which holds
 * single objects plus a list of eReceipt_Item, and each item in turn holds a list of
 * eReceipt_Item_SetItem.
 */
using System.Collections.Generic;

namespace eJor
{
    /// <summary>
    /// Credentials for a token request; client_id, client_secret, username and password stay null
    /// and employer_id stays 0 until set.
    /// </summary>
    public class TokenAccount
    {
        private string _client_id;
        private string _client_secret;
        private string _username;
        private string _password;
        private int _employer_id;
        /// <summary>
        /// Unlike the other members this is a public field rather than a property, and it is preset
        /// to "password", so it is the only member with a value straight after construction.
        /// </summary>
        public string grant_type = "password";

        public TokenAccount()
        {
        }

        public string client_id { get => _client_id; set => _client_id = value; }
        public string client_secret { get => _client_secret; set => _client_secret = value; }
        public string username { get => _username; set => _username = value; }
        public string password { get => _password; set => _password = value; }
        public int employer_id { get => _employer_id; set => _employer_id = value; }
    }

    /// <summary>
    /// Token data returned by the token request; expires_in is a long, so durations beyond the int
    /// range still fit.
    /// </summary>
    public class TokenResult
    {
        private string _token_type;
        private long _expires_in;
        private string _access_token;
        private string _refresh_token;

        public TokenResult()
        {
        }

        public string token_type { get => _token_type; set => _token_type = value; }
        public long expires_in { get => _expires_in; set => _expires_in = value; }
        public string access_token { get => _access_token; set => _access_token = value; }
        public string refresh_token { get => _refresh_token; set => _refresh_token = value; }
    }

    /// <summary>
    /// Root of one receipt, aggregating the nested objects below; nothing here checks that any of
    /// them is present.
    /// </summary>
    public class eReceipt
    {
        private string _key;
        private string _date;
        private string _number;
        private eReceipt_Doctor _doctor;
        private eReceipt_Hospital _hospital;
        private eReceipt_Patient _patient;
        private eReceipt_Diag _diag;
        /// <summary>
        /// Null until assigned, so code that iterates items must check for null first.
        /// </summary>
        private List<eReceipt_Item> _items;
        /// <summary>
        /// Raw text kept beside the typed members; nothing in this class keeps it consistent with
        /// them.
        /// </summary>
        private string _json_data;

        public eReceipt()
        {
        }

        public string key { get => _key; set => _key = value; }
        public string date { get => _date; set => _date = value; }
        public string number { get => _number; set => _number = value; }
        public eReceipt_Doctor doctor { get => _doctor; set => _doctor = value; }
        public eReceipt_Hospital hospital { get => _hospital; set => _hospital = value; }
        public eReceipt_Patient patient { get => _patient; set => _patient = value; }
        public eReceipt_Diag diag { get => _diag; set => _diag = value; }
        public List<eReceipt_Item> items { get => _items; set => _items = value; }
        public string json_data { get => _json_data; set => _json_data = value; }
    }

    public class eReceipt_Diag
    {
        private string _code;
        private string _description;

        public eReceipt_Diag()
        {
        }

        public string code { get => _code; set => _code = value; }
        public string description { get => _description; set => _description = value; }
    }

    public class eReceipt_Doctor
    {
        private string _name;
        private string _phone_number;

        public eReceipt_Doctor()
        {
        }

        public string name { get => _name; set => _name = value; }
        public string phone_number { get => _phone_number; set => _phone_number = value; }
    }

    public class eReceipt_Hospital
    {
        private string _name;
        private string _phone_number;

        public eReceipt_Hospital()
        {
        }

        public string name { get => _name; set => _name = value; }
        public string phone_number { get => _phone_number; set => _phone_number = value; }
    }

    public class eReceipt_Item
    {
        private string _rp;
        /// <summary>
        /// Counts are strings here and in eReceipt_Item_SetItem, so no numeric range or format is
        /// enforced.
        /// </summary>
        private string _count;
        private string _drug;
        private string _description;
        private string _id;
        /// <summary>
        /// Typed as object, so it accepts any value and readers must cast or check its runtime
        /// type.
        /// </summary>
        private object _open;
        private List<eReceipt_Item_SetItem> _set_items;

        public eReceipt_Item()
        {
        }

        public string rp { get => _rp; set => _rp = value; }
        public string count { get => _count; set => _count = value; }
        public string drug { get => _drug; set => _drug = value; }
        public string description { get => _description; set => _description = value; }
        public string id { get => _id; set => _id = value; }
        public object open { get => _open; set => _open = value; }
        public List<eReceipt_Item_SetItem> set_items { get => _set_items; set => _set_items = value; }
    }

    public class eReceipt_Item_SetItem
    {
        private string _count;
        private string _barcode;

        public eReceipt_Item_SetItem()
        {
        }

        public string count { get => _count; set => _count = value; }
        public string barcode { get => _barcode; set => _barcode = value; }
    }

    public class eReceipt_Patient
    {
        private string _register;
        private string _first_name;
        private string _last_name;

        public eReceipt_Patient()
        {
        }

        public string register { get => _register; set => _register = value; }
        public string first_name { get => _first_name; set => _first_name = value; }
        public string last_name { get => _last_name; set => _last_name = value; }
    }

    /// <summary>
    /// Wrapper that carries a single eReceipt under data, which stays null when nothing has been
    /// assigned.
    /// </summary>
    public class eReceipt_result
    {
        private eReceipt _data;

        public eReceipt_result()
        {
        }

        public eReceipt data { get => _data; set => _data = value; }
    }
}
