using System;

using System.Drawing;

using DrasaRex;

namespace ProductMetadata
{
    /// <summary>
    /// Key names used for product metadata; the strings are stored in data and must not be changed.
    /// </summary>
    internal struct ProductKeys
    {
        //! Produkt Rcad.
        public const string ProductMarkerKey = "REXProduct";
        //! Obiekt.
        public const string ObjectKey = "Object";
        //! Typ danych.
        public const string TypeKey = "Type";

        //! Assembly.
        public const string AssemblyKey = "Assembly";
        //! COM.
        public const string ComKey = "COM";
        //! Biblioteka.
        public const string LibraryKey = "Library";
        //! Klasa.
        public const string ClassKey = "Class";

        //! Nazwa.
        public const string NameKey = "Name";


        //! Ikonka.
        public const string IconKey = "Icon";

        //! Opis.
        public const string AboutKey = "About";

     
        //! Informacja znajdujaca sie w podkatalogu.
        public const string InformationKey = "Information";
        //! Adres strony internetowej.
        public const string UrlKey = "URL";
        //! Informacja zapisana w wewnetrze pliku xml.
        public const string DataKey = "Data";
    }
}
