/*
 * Holds string constants that name configuration object paths and the fields inside those objects.
 * The struct has no instance state, only compile-time constants.
 */
using System;
using System.Collections.Generic;

namespace ConfigKeys
{
    internal struct SettingKeys
    {
        #region Public fields

        /* Object path */
        public const string Settings = "settings";

        /// <summary>
        /// Languages and Regionals are plural path names, distinct from the singular field names
        /// Language and Regional below.
        /// </summary>
        public const string Languages = "languages";
        public const string Regionals = "regionals";

        /* Object fields */
        public const string Control = "control";

        public const string Context = "context";
        public const string Version = "version";
        public const string Regional = "regional";
        public const string Country = "country";
        public const string Language = "language";
        public const string CountryCode = "countrycode";
        public const string List = "list";
        public const string Name = "name";
        /// <summary>
        /// Unlike the other values this one is upper case, so case-sensitive comparisons will not
        /// match "lcid".
        /// </summary>
        public const string Lcid = "LCID";
        public const string Supported = "supported";
        public const string OptionList = "optionlist";
        #endregion Public fields
    }
}
