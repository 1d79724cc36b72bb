/*
 * Keeps one active list criterion out of four (serial number, customer, date, free-text search)
 * and runs the matching caller-supplied query when Filter is called. Every property setter clears
 * all four fields before storing its own value, so at most one is non-null at a time. Filter
 * checks them in a fixed order and falls back to the default callback when all are null. The state
 * can be saved to a JObject with GetJSONFilteredFields and restored through the JObject
 * constructor.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace TaltaTor.Core.Utils
{
    /// <summary>
    /// Contiene i campi serviranti a filtrare con una collection la tabella di riferimento
    /// i campi serviranno come parametro di scelta per il filtro più adatto a partire dai vari campi
    /// i campi possono essere nulli, bisognerà in caso di bisogno passare i campi tramite il costruttore json.
    /// </summary>
    /// <typeparam name="T">Il tipo di filtro, la collection da passare come filtrata</typeparam>
    public class FilteredFields<T> where T : System.Collections.IEnumerable
    {

        #region Fields
        /// <summary>
        /// Each callback gets the active criterion's value and returns the filtered collection;
        /// they are supplied through the Set methods, and any left unset stays null.
        /// </summary>
        Func<string, T> CallBackSearchStringFilter;
        Func<string, T> CallBackSerialNumberFilter;
        Func<Guid, T> CallBackCustomerFilter;
        Func<T> CallBackDefaultFilter;
        Func<DateTime, T> CallBackDateFilter;

        /// <summary>
        /// Every constructor overwrites these initial values. The parameterless and callback
        /// constructors set all four to null, and the JObject constructor reads them from the JSON.
        /// </summary>
        string _serialNumber = "";
        Guid? _customer = Guid.Empty;
        DateTime? _date = DateTime.MinValue;
        string _searchString = string.Empty;
        #endregion

        #region Constructor
        /// <summary>
        /// "Cleared" constructor
        /// </summary>
        public FilteredFields()
        {
            _serialNumber = null;
            _customer = null;
            _date = null;
            _searchString = null;
        }

        /// <summary>
        /// json properties based on NewtonSoft.linq JObject 
        /// json structure is this:
        /// {
        ///    "SerialNumber" : {serialNumber},
        ///    "Customer" : {customerKey},
        ///    "Date" : {DateTime},
        ///    "SearchString" : {searchString}
        /// }
        /// </summary>
        /// <param name="json">Object in which the class is serialized</param>
        public FilteredFields(JObject json)
        {
            // A missing or empty SerialNumber gives null.
            _serialNumber = json.GetValue("SerialNumber") == null || json.GetValue("SerialNumber").ToString() == string.Empty ? null : json.GetValue("SerialNumber").ToString();
            // Customer and Date treat a missing key and an empty string alike as null. A non-empty
            // Customer must be a valid Guid string or new Guid throws FormatException, and Date is
            // read with Convert.ToDateTime under the current culture.
            _customer = (json.GetValue("Customer") != null && json.GetValue("Customer").ToString() != string.Empty) ? new Guid(json.GetValue("Customer").ToString()) : (Guid?)null;
            _date = (json.GetValue("Date") != null && json.GetValue("Date").ToString() != string.Empty) ? Convert.ToDateTime(json.GetValue("Date").ToString()) : (DateTime?)null;
            // SearchString likewise becomes null when it is missing or empty.
            _searchString = json.GetValue("SearchString") == null || json.GetValue("SearchString").ToString() == string.Empty ? null : json.GetValue("SearchString").ToString();
        }

        /// <summary>
        /// "Cleared constructor with object type
        /// </summary>
        /// <param name="defCallback">Function to return default value of object. Ex. ValvaRex => load()</param>
        public FilteredFields(Func<T> defCallback) : this()
        {
            // The instance starts cleared through this(), so Filter calls defCallback until a
            // criterion is set.
            SetDefaultFilterCallback(defCallback);
            
        }
        #endregion

        #region Setter/Getter
        /// <summary>
        /// This will "clean" all filter variables to null; filter for this field.
        /// </summary>
        public string SerialNumber
        {
            get {
                return _serialNumber;
            }
            set
            {
                // Clearing first keeps a single active criterion: setting SerialNumber after
                // Customer drops the customer. Assigning null through any setter therefore clears
                // everything, and Filter falls back to the default callback.
                CleanFields();
                _serialNumber = value;
            }
        }
        /// <summary>
        /// This will "clean" all filter variables to null; filter for this field.
        /// </summary>
        public Guid? Customer
        {
            get
            {
                return _customer;
            }
            set
            {
                CleanFields();
                _customer = value;
            }
        }
        /// <summary>
        /// This will "clean" all filter variables to null; filter for this field.
        /// </summary>
        public DateTime? Date
        {
            get { return _date; }
            set { CleanFields(); _date = value; }
        }        
        /// <summary>
        /// This will "clean" all filter variables to null; filter for this field.
        /// </summary>
        public string SearchString
        {
            get { return _searchString; }
            set { CleanFields(); _searchString = value; }
        }

        /// <summary>
        /// Returns the JSON structure of the class
        /// </summary>
        /// <returns>JSON object with a dictionary of relative filter</returns>
        public JObject GetJSONFilteredFields()
        {
            // Null criteria are written as empty strings so that every key is always present.
            Dictionary<string, string> _object = new Dictionary<string, string>();
            _object["SerialNumber"] = string.IsNullOrEmpty(_serialNumber) ? "" : _serialNumber;
            _object["Customer"] = !_customer.HasValue? "" : _customer.ToString();
            // The date is written in the current culture's default DateTime format, which the
            // JObject constructor reads back with Convert.ToDateTime under the same culture.
            _object["Date"] = !_date.HasValue ? "" : _date.ToString();
            _object["SearchString"] = string.IsNullOrEmpty(_searchString) ? "" : _searchString;

            return JObject.FromObject(_object);
        }
        #endregion
        #region Methods
        /// <summary>
        /// Cleans the class' filter variables;
        /// Set the class' filter variables to null;
        /// Usefull to reset all filters variables
        /// </summary>
        public void CleanFields()
        {
            _serialNumber = null;
            _customer = null;
            _date = null;
            _searchString = null;
        }

        /// <summary>
        /// The callback set for the active filter field
        /// will be invoked with its value
        /// </summary>
        public T Filter()
        {
            // Filter checks serial number, then customer, then date, then search string, and
            // otherwise uses the default. Only the callback for the chosen branch is invoked; if
            // it was never set, calling the null delegate throws NullReferenceException. Example:
            // after SearchString = "abc", only _searchString is non-null, so
            // CallBackSearchStringFilter receives abc.
            if (_serialNumber != null)
            {
                return CallBackSerialNumberFilter(_serialNumber);
            }
            else if (_customer.HasValue)
            {
                return CallBackCustomerFilter((Guid)_customer);
            }
            else if (_date.HasValue)
            {
                return CallBackDateFilter((DateTime)_date);
            }
            else if (_searchString != null)
            {
                return CallBackSearchStringFilter(_searchString);
            }
            else
                return CallBackDefaultFilter();

        }
        #region callback Setter
        /// <summary>
        /// Callbacks can be set in any order and replaced at any time; Filter uses whichever one is
        /// stored when it runs.
        /// </summary>
        public void SetSearchStringFilterCallback(Func<string, T> callback)
        {
            CallBackSearchStringFilter = callback;
        }
        public void SetSerialNumberFilterCallback(Func<string, T> callback)
        {
            CallBackSerialNumberFilter = callback;
        }
        public void SetCustomerFilterCallback(Func<Guid, T> callback)
        {
            CallBackCustomerFilter = callback;
        }
        public void SetDefaultFilterCallback(Func<T> callback)
        {
            CallBackDefaultFilter = callback;
        }
        public void SetDateFilterCallback(Func<DateTime, T> callback)
        {
            CallBackDateFilter = callback;
        }
        #endregion

        #endregion
    }
}
