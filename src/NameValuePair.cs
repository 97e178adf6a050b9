using System;

namespace Garvito.FTP
{
    /// <summary>
    /// Stores a name value pair.
    /// </summary>
    [Serializable()]
    public class NameValuePair
    {
        #region Constructor(s)

        /// <summary>
        /// Creates a new NameValuePair object.
        /// </summary>
        public NameValuePair()
        {

        }

        /// <summary>
        /// Creates a new NameValuePair object passing in the
        /// name and value.
        /// </summary>
        /// <param name="name">Name of the pair.</param>
        /// <param name="value">Value of the pair.</param>
        public NameValuePair(string name, string value)
        {
            _name = name;
            _value = value;
        }

        #endregion

        #region Variables

        private string _name;
        private string _value;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name of the pair.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Gets or sets the value of the pair.
        /// </summary>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        #endregion
    }
}
