namespace FREngine {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Engine modules that can be loaded
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.FREngineModuleEnum")]
    public enum FREngineModuleEnum {
        
        /// <summary>
        /// Provides support for loading and saving images
        /// </summary>
        FREM_ImageSupport = 0,
        
        /// <summary>
        /// Provides support for exporting documents into specific formats
        /// </summary>
        FREM_Export = 1,
        
        /// <summary>
        /// Provides document analysis functionality
        /// </summary>
        FREM_DocumentAnalyzer = 2,
        
        /// <summary>
        /// Provides recognition functionality
        /// </summary>
        FREM_Recognizer = 3,
        
        /// <summary>
        /// Provides high-performance recognition functionality
        /// </summary>
        FREM_RecognizerHP = 4,
        
        /// <summary>
        /// Provides support for PDF import and export
        /// </summary>
        FREM_PDF = 5,
        
        /// <summary>
        /// Provides engine processing functionality
        /// </summary>
        FREM_FREngineProcessor = 6,
    }
    
    /// <summary>
    /// Describes supported document export formats
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.FileExportFormatEnum")]
    public enum FileExportFormatEnum {
        
        /// <summary>
        /// Rich text format (RTF)
        /// </summary>
        FEF_RTF = 0,
        
        /// <summary>
        /// HyperText Markup Language (HTML)
        /// </summary>
        FEF_HTML = 1,
        
        /// <summary>
        /// Microsoft Office Excel spreadsheet (XLS)
        /// </summary>
        FEF_XLS = 2,
        
        /// <summary>
        /// Portable Document Format (PDF)
        /// </summary>
        FEF_PDF = 3,
        
        /// <summary>
        /// DBase desktop database file format (DBF)
        /// </summary>
        FEF_DBF = 4,
        
        /// <summary>
        /// Plain text ASCII (TXT)
        /// </summary>
        FEF_Text = 5,
        
        /// <summary>
        /// Document representation file format (XML)
        /// </summary>
        FEF_XML = 6,
        
        /// <summary>
        /// Microsoft Office PowerPoint presentation (PPT)
        /// </summary>
        FEF_PPT = 7,
        
        /// <summary>
        /// Portable Document Format (PDF) with incorporated font information
        /// </summary>
        FEF_PDFA = 8,
        
        /// <summary>
        /// Microsoft Office Word 2007 document (DOCX)
        /// </summary>
        FEF_DOCX = 9,
        
        /// <summary>
        /// Microsoft Office Excel 2007 spreadsheet (XLSX)
        /// </summary>
        FEF_XLSX = 10,
        
        /// <summary>
        /// Microsoft Office PowerPoint 2007 presentation (PPTX)
        /// </summary>
        FEF_PPTX = 11,
    }
    
    /// <summary>
    /// Describes the font mode
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.FontModeEnum")]
    public enum FontModeEnum {
        
        /// <summary>
        /// Use standard windows fonts for representation and text analysis
        /// </summary>
        FM_UseStandardFonts = 0,
        
        /// <summary>
        /// Use fonts from IText
        /// </summary>
        FM_UseFontsFromIText = 1,
    }
    
    /// <summary>
    /// Block types
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.BlockTypeEnum")]
    public enum BlockTypeEnum {
        
        /// <summary>
        /// Text block
        /// </summary>
        BT_Text = 0,
        
        /// <summary>
        /// Picture block
        /// </summary>
        BT_Picture = 1,
        
        /// <summary>
        /// Table block
        /// </summary>
        BT_Table = 2,
        
        /// <summary>
        /// Barcode block
        /// </summary>
        BT_Barcode = 3,
        
        /// <summary>
        /// Automatically analyzed block
        /// </summary>
        BT_AutoAnalysis = 4,
        
        /// <summary>
        /// Checkmark block
        /// </summary>
        BT_Checkmark = 5,
        
        /// <summary>
        /// Checkmark group
        /// </summary>
        BT_CheckmarkGroup = 6,
    }
    
    /// <summary>
    /// Describes the obtained language id
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.LanguageIdEnum")]
    public enum LanguageIdEnum {
        
        /// <summary>
        /// Used for "no language/font identified" state
        /// </summary>
        LI_Null = 0,
        
        /// <summary>
        /// English, U.S.
        /// </summary>
        LI_EnglishUnitedStates = 1033,
        
        /// <summary>
        /// English, U.K.
        /// </summary>
        LI_EnglishUnitedKingdom = 2057,
        
        /// <summary>
        /// English, Australian
        /// </summary>
        LI_EnglishAustralian = 3081,
        
        /// <summary>
        /// English, Canada
        /// </summary>
        LI_EnglishCanadian = 4105,
        
        /// <summary>
        /// English, new Zealand
        /// </summary>
        LI_EnglishNewZealand = 5129,
        
        /// <summary>
        /// English, Ireland
        /// </summary>
        LI_EnglishIreland = 6153,
        
        /// <summary>
        /// English, South Africa
        /// </summary>
        LI_EnglishSouthAfrica = 7177,
        
        /// <summary>
        /// English, Jamaica
        /// </summary>
        LI_EnglishJamaica = 8201,
        
        /// <summary>
        /// English, Caribbean
        /// </summary>
        LI_EnglishCaribbean = 9225,
        
        /// <summary>
        /// English, Belize
        /// </summary>
        LI_EnglishBelize = 10249,
        
        /// <summary>
        /// English, Trinidad
        /// </summary>
        LI_EnglishTrinidad = 11273,
        
        /// <summary>
        /// Bulgarian
        /// </summary>
        LI_Bulgarian = 1026,
        
        /// <summary>
        /// Czech
        /// </summary>
        LI_Czech = 1029,
        
        /// <summary>
        /// Danish
        /// </summary>
        LI_Danish = 1030,
        
        /// <summary>
        /// German
        /// </summary>
        LI_GermanStandard = 1031,
        
        /// <summary>
        /// German, Swiss
        /// </summary>
        LI_GermanSwiss = 2055,
        
        /// <summary>
        /// German, Austrian
        /// </summary>
        LI_GermanAustrian = 3079,
        
        /// <summary>
        /// German, Luxembourg
        /// </summary>
        LI_GermanLuxembourg = 4103,
        
        /// <summary>
        /// German, Liechtenstein
        /// </summary>
        LI_GermanLiechtenstein = 5127,
        
        /// <summary>
        /// Greek
        /// </summary>
        LI_Greek = 1032,
        
        /// <summary>
        /// Spanish, Traditional sort
        /// </summary>
        LI_SpanishTraditionalSort = 1034,
        
        /// <summary>
        /// Spanish, Mexican
        /// </summary>
        LI_SpanishMexican = 2058,
        
        /// <summary>
        /// Spanish, Modern sort
        /// </summary>
        LI_SpanishModernSort = 3082,
        
        /// <summary>
        /// Spanish, Guatemala
        /// </summary>
        LI_SpanishGuatemala = 4106,
        
        /// <summary>
        /// Spanish, Costa Rica
        /// </summary>
        LI_SpanishCostaRica = 5130,
        
        /// <summary>
        /// Spanish, Panama
        /// </summary>
        LI_SpanishPanama = 6154,
        
        /// <summary>
        /// Spanish, Dominican Republic
        /// </summary>
        LI_SpanishDominicanRepublic = 7178,
        
        /// <summary>
        /// Spanish, Venezuela
        /// </summary>
        LI_SpanishVenezuela = 8202,
        
        /// <summary>
        /// Spanish, Colombia
        /// </summary>
        LI_SpanishColombia = 9226,
        
        /// <summary>
        /// Spanish, Peru
        /// </summary>
        LI_SpanishPeru = 10250,
        
        /// <summary>
        /// Spanish, Argentina
        /// </summary>
        LI_SpanishArgentina = 11274,
        
        /// <summary>
        /// Spanish, Ecuador
        /// </summary>
        LI_SpanishEcuador = 12298,
        
        /// <summary>
        /// Spanish, Chile
        /// </summary>
        LI_SpanishChile = 13322,
        
        /// <summary>
        /// Spanish, Uruguay
        /// </summary>
        LI_SpanishUruguay = 14346,
        
        /// <summary>
        /// Spanish, Paraguay
        /// </summary>
        LI_SpanishParaguay = 15370,
        
        /// <summary>
        /// Spanish, Bolivia
        /// </summary>
        LI_SpanishBolivia = 16394,
        
        /// <summary>
        /// Spanish, El Salvador
        /// </summary>
        LI_SpanishElSalvador = 17418,
        
        /// <summary>
        /// Spanish, Honduras
        /// </summary>
        LI_SpanishHonduras = 18442,
        
        /// <summary>
        /// Spanish, Nicaragua
        /// </summary>
        LI_SpanishNicaragua = 19466,
        
        /// <summary>
        /// Spanish, Puerto Rico
        /// </summary>
        LI_SpanishPuertoRico = 20490,
        
        /// <summary>
        /// Finnish
        /// </summary>
        LI_Finnish = 1035,
        
        /// <summary>
        /// French
        /// </summary>
        LI_FrenchStandard = 1036,
        
        /// <summary>
        /// French, Belgian
        /// </summary>
        LI_FrenchBelgian = 2060,
        
        /// <summary>
        /// French, Canadian
        /// </summary>
        LI_FrenchCanadian = 3084,
        
        /// <summary>
        /// French, Swiss
        /// </summary>
        LI_FrenchSwiss = 4108,
        
        /// <summary>
        /// French, Luxembourg
        /// </summary>
        LI_FrenchLuxembourg = 5132,
        
        /// <summary>
        /// Hungarian
        /// </summary>
        LI_Hungarian = 1038,
        
        /// <summary>
        /// Icelandic
        /// </summary>
        LI_Icelandic = 1039,
        
        /// <summary>
        /// Italian
        /// </summary>
        LI_ItalianStandard = 1040,
        
        /// <summary>
        /// Italian, Swiss
        /// </summary>
        LI_ItalianSwiss = 2064,
        
        /// <summary>
        /// Dutch
        /// </summary>
        LI_DutchStandard = 1043,
        
        /// <summary>
        /// Dutch, Belgian
        /// </summary>
        LI_DutchBelgian = 2067,
        
        /// <summary>
        /// Norwegian Bokmal
        /// </summary>
        LI_NorwegianBokmal = 1044,
        
        /// <summary>
        /// Norwegian Nynorsk
        /// </summary>
        LI_NorwegianNynorsk = 2068,
        
        /// <summary>
        /// Polish
        /// </summary>
        LI_Polish = 1045,
        
        /// <summary>
        /// Portuguese, Brazilian
        /// </summary>
        LI_PortugueseBrazilian = 1046,
        
        /// <summary>
        /// Portuguese
        /// </summary>
        LI_PortugueseStandard = 2070,
        
        /// <summary>
        /// Romanian
        /// </summary>
        LI_Romanian = 1048,
        
        /// <summary>
        /// Russian
        /// </summary>
        LI_Russian = 1049,
        
        /// <summary>
        /// Croatian
        /// </summary>
        LI_Croatian = 1050,
        
        /// <summary>
        /// Serbian, Latin
        /// </summary>
        LI_SerbianLatin = 2074,
        
        /// <summary>
        /// Serbian, Cyrillic
        /// </summary>
        LI_SerbianCyrillic = 3098,
        
        /// <summary>
        /// Slovak
        /// </summary>
        LI_Slovak = 1051,
        
        /// <summary>
        /// Swedish
        /// </summary>
        LI_Swedish = 1053,
        
        /// <summary>
        /// Swedish, Finland
        /// </summary>
        LI_SwedishFinland = 2077,
        
        /// <summary>
        /// Turkish
        /// </summary>
        LI_Turkish = 1055,
        
        /// <summary>
        /// Slovenian
        /// </summary>
        LI_Slovenian = 1060,
        
        /// <summary>
        /// Afrikaans
        /// </summary>
        LI_Afrikaans = 1078,
        
        /// <summary>
        /// Albanian
        /// </summary>
        LI_Albanian = 1052,
        
        /// <summary>
        /// Basque
        /// </summary>
        LI_Basque = 1069,
        
        /// <summary>
        /// Belarusian
        /// </summary>
        LI_Belarusian = 1059,
        
        /// <summary>
        /// Catalan
        /// </summary>
        LI_Catalan = 1027,
        
        /// <summary>
        /// Estonian
        /// </summary>
        LI_Estonian = 1061,
        
        /// <summary>
        /// Faeroese
        /// </summary>
        LI_Faeroese = 1080,
        
        /// <summary>
        /// Indonesian
        /// </summary>
        LI_Indonesian = 1057,
        
        /// <summary>
        /// Latvian
        /// </summary>
        LI_Latvian = 1062,
        
        /// <summary>
        /// Lithuanian
        /// </summary>
        LI_Lithuanian = 1063,
        
        /// <summary>
        /// Ukrainian
        /// </summary>
        LI_Ukrainian = 1058,
        
        /// <summary>
        /// Japanese
        /// </summary>
        LI_Japanese = 1041,
        
        /// <summary>
        /// Korean
        /// </summary>
        LI_Korean = 1042,
        
        /// <summary>
        /// Korean, Johab
        /// </summary>
        LI_KoreanJohab = 2066,
        
        /// <summary>
        /// Chinese, PRC
        /// </summary>
        LI_ChinesePRC = 2052,
        
        /// <summary>
        /// Chinese, Singapore
        /// </summary>
        LI_ChineseSingapore = 4100,
        
        /// <summary>
        /// Thai
        /// </summary>
        LI_Thai = 1054,
        
        /// <summary>
        /// Chinese, Taiwan
        /// </summary>
        LI_ChineseTaiwan = 1028,
        
        /// <summary>
        /// Chinese, Hong Kong SAR
        /// </summary>
        LI_ChineseHongKong = 3076,
        
        /// <summary>
        /// Vietnamese
        /// </summary>
        LI_Vietnamese = 1066,
        
        /// <summary>
        /// Hebrew
        /// </summary>
        LI_Hebrew = 1037,
        
        /// <summary>
        /// Macedonian
        /// </summary>
        LI_Macedonian = 1071,
        
        /// <summary>
        /// Swahili
        /// </summary>
        LI_Swahili = 1089,
        
        /// <summary>
        /// Tatar
        /// </summary>
        LI_Tatar = 1092,
        
        /// <summary>
        /// Irish
        /// </summary>
        LI_Irish = 1552,
        
        /// <summary>
        /// Tagalog
        /// </summary>
        LI_Tagalog = 1553,
        
        /// <summary>
        /// User-defined dictionary language
        /// </summary>
        LI_User = 1554,
        
        /// <summary>
        /// Malay, Malaysian
        /// </summary>
        LI_MalayMalaysian = 1086,
        
        /// <summary>
        /// Malay, Brunei Darussalam
        /// </summary>
        LI_MalayBruneiDarussalam = 2110,
        
        /// <summary>
        /// Maori
        /// </summary>
        LI_Maori = 1064,
        
        /// <summary>
        /// Romanian, Moldova
        /// </summary>
        LI_RomanianMoldavia = 2072,
        
        /// <summary>
        /// Rhaeto-Romanic
        /// </summary>
        LI_RhaetoRomanic = 1047,
        
        /// <summary>
        /// Breton
        /// </summary>
        LI_Breton = 1536,
        
        /// <summary>
        /// Esperanto
        /// </summary>
        LI_Esperanto = 1537,
        
        /// <summary>
        /// Fijian
        /// </summary>
        LI_Fijian = 1538,
        
        /// <summary>
        /// Hawaiian
        /// </summary>
        LI_Hawaiian = 1539,
        
        /// <summary>
        /// Latin
        /// </summary>
        LI_Latin = 1540,
        
        /// <summary>
        /// Provencal
        /// </summary>
        LI_Provencal = 1541,
        
        /// <summary>
        /// Samoan
        /// </summary>
        LI_Samoan = 1542,
        
        /// <summary>
        /// Welsh
        /// </summary>
        LI_Welsh = 1543,
        
        /// <summary>
        /// Chechen
        /// </summary>
        LI_Chechen = 1544,
        
        /// <summary>
        /// Crimean Tatar
        /// </summary>
        LI_CrimeanTatar = 1546,
        
        /// <summary>
        /// Mongol
        /// </summary>
        LI_Mongol = 1104,
        
        /// <summary>
        /// Ossetian
        /// </summary>
        LI_Ossetic = 1547,
        
        /// <summary>
        /// Kabardian
        /// </summary>
        LI_Kabardian = 1548,
        
        /// <summary>
        /// Yiddish
        /// </summary>
        LI_Yiddish = 1085,
        
        /// <summary>
        /// Armenian, Eastern
        /// </summary>
        LI_ArmenianEastern = 1067,
        
        /// <summary>
        /// Armenian, Western
        /// </summary>
        LI_ArmenianWestern = 32811,
        
        /// <summary>
        /// Armenian, Grabar
        /// </summary>
        LI_ArmenianGrabar = 33835,
        
        /// <summary>
        /// German, new spelling
        /// </summary>
        LI_GermanNewSpelling = 32775,
        
        /// <summary>
        /// Russian, old spelling
        /// </summary>
        LI_RussianOldSpelling = 32793,
        
        /// <summary>
        /// Azeri Cyrillic
        /// </summary>
        LI_AzeriCyrillic = 2092,
        
        /// <summary>
        /// Azeri Latin
        /// </summary>
        LI_AzeriLatin = 1068,
        
        /// <summary>
        /// Chinese, Macau SAR
        /// </summary>
        LI_ChineseMacau = 5124,
        
        /// <summary>
        /// English, Philippines
        /// </summary>
        LI_EnglishPhilippines = 13321,
        
        /// <summary>
        /// English, Zimbabwe
        /// </summary>
        LI_EnglishZimbabwe = 12297,
        
        /// <summary>
        /// French, Monaco
        /// </summary>
        LI_FrenchMonaco = 6156,
        
        /// <summary>
        /// Gaelic
        /// </summary>
        LI_GaelicScottish = 1084,
        
        /// <summary>
        /// Kazakh
        /// </summary>
        LI_Kazakh = 1087,
        
        /// <summary>
        /// Lappish
        /// </summary>
        LI_Lappish = 1083,
        
        /// <summary>
        /// Lithuanian Classic
        /// </summary>
        LI_LithuanianClassic = 2087,
        
        /// <summary>
        /// Maltese, obsolete
        /// </summary>
        LI_Maltese = 1082,
        
        /// <summary>
        /// Russian, Moldova
        /// </summary>
        LI_RussianMoldavia = 2073,
        
        /// <summary>
        /// Sorbian
        /// </summary>
        LI_Sorbian = 1070,
        
        /// <summary>
        /// Tswana
        /// </summary>
        LI_Tswana = 1074,
        
        /// <summary>
        /// Uzbek, Cyrillic
        /// </summary>
        LI_UzbekCyrillic = 2115,
        
        /// <summary>
        /// Uzbek, Latin
        /// </summary>
        LI_UzbekLatin = 1091,
        
        /// <summary>
        /// Xhosa
        /// </summary>
        LI_Xhosa = 1076,
        
        /// <summary>
        /// Zulu
        /// </summary>
        LI_Zulu = 1077,
        
        /// <summary>
        /// Abkhaz
        /// </summary>
        LI_Abkhaz = 1556,
        
        /// <summary>
        /// Adyghe
        /// </summary>
        LI_Adyghe = 1557,
        
        /// <summary>
        /// Avar
        /// </summary>
        LI_Awar = 1558,
        
        /// <summary>
        /// Agul
        /// </summary>
        LI_Agul = 1559,
        
        /// <summary>
        /// Altaic
        /// </summary>
        LI_Altaic = 1545,
        
        /// <summary>
        /// Aymara
        /// </summary>
        LI_Aymara = 1560,
        
        /// <summary>
        /// Bashkir
        /// </summary>
        LI_Bashkir = 1561,
        
        /// <summary>
        /// Bemba
        /// </summary>
        LI_Bemba = 1562,
        
        /// <summary>
        /// Blackfoot
        /// </summary>
        LI_Blackfoot = 1563,
        
        /// <summary>
        /// Bugotu
        /// </summary>
        LI_Bugotu = 1564,
        
        /// <summary>
        /// Buryat
        /// </summary>
        LI_Buryat = 1565,
        
        /// <summary>
        /// Chamorro
        /// </summary>
        LI_Chamorro = 1566,
        
        /// <summary>
        /// Chukcha
        /// </summary>
        LI_Chukcha = 1567,
        
        /// <summary>
        /// Chuvash
        /// </summary>
        LI_Chuvash = 1568,
        
        /// <summary>
        /// Corsican
        /// </summary>
        LI_Corsican = 1569,
        
        /// <summary>
        /// Crow
        /// </summary>
        LI_Crow = 1570,
        
        /// <summary>
        /// Dargwa
        /// </summary>
        LI_Dargwa = 1571,
        
        /// <summary>
        /// Dungan
        /// </summary>
        LI_Dungan = 1572,
        
        /// <summary>
        /// Eskimo, Cyrillic script
        /// </summary>
        LI_EskimoCyrillic = 1573,
        
        /// <summary>
        /// Even
        /// </summary>
        LI_Even = 1574,
        
        /// <summary>
        /// Evenki
        /// </summary>
        LI_Evenki = 1575,
        
        /// <summary>
        /// Frisian
        /// </summary>
        LI_Frisian = 1576,
        
        /// <summary>
        /// Friulian
        /// </summary>
        LI_Friulian = 1577,
        
        /// <summary>
        /// Gagauz
        /// </summary>
        LI_Gagauz = 1578,
        
        /// <summary>
        /// Galician
        /// </summary>
        LI_Galician = 1579,
        
        /// <summary>
        /// Ganda
        /// </summary>
        LI_Ganda = 1580,
        
        /// <summary>
        /// Eskimo, Latin script
        /// </summary>
        LI_EskimoLatin = 1581,
        
        /// <summary>
        /// Guarani
        /// </summary>
        LI_Guarani = 1582,
        
        /// <summary>
        /// Hani
        /// </summary>
        LI_Hani = 1583,
        
        /// <summary>
        /// Ido
        /// </summary>
        LI_Ido = 1584,
        
        /// <summary>
        /// Ingush
        /// </summary>
        LI_Ingush = 1585,
        
        /// <summary>
        /// Interlingua
        /// </summary>
        LI_Interlingua = 1586,
        
        /// <summary>
        /// Kalmyk
        /// </summary>
        LI_Kalmyk = 1587,
        
        /// <summary>
        /// Karakalpak
        /// </summary>
        LI_Karakalpak = 1588,
        
        /// <summary>
        /// Karachay-Balkar
        /// </summary>
        LI_KarachayBalkar = 1589,
        
        /// <summary>
        /// Kasub
        /// </summary>
        LI_Kasub = 1590,
        
        /// <summary>
        /// Kawa
        /// </summary>
        LI_Kawa = 1591,
        
        /// <summary>
        /// Khakas
        /// </summary>
        LI_Khakas = 1592,
        
        /// <summary>
        /// Khanty
        /// </summary>
        LI_Khanty = 1593,
        
        /// <summary>
        /// Kikuyu
        /// </summary>
        LI_Kikuyu = 1594,
        
        /// <summary>
        /// Kirgiz
        /// </summary>
        LI_Kirgiz = 1595,
        
        /// <summary>
        /// Kongo
        /// </summary>
        LI_Kongo = 1598,
        
        /// <summary>
        /// Koryak
        /// </summary>
        LI_Koryak = 1599,
        
        /// <summary>
        /// Kpelle
        /// </summary>
        LI_Kpelle = 1600,
        
        /// <summary>
        /// Kumyk
        /// </summary>
        LI_Kumyk = 1601,
        
        /// <summary>
        /// Kurdish
        /// </summary>
        LI_Kurdish = 1602,
        
        /// <summary>
        /// Lak
        /// </summary>
        LI_Lak = 1604,
        
        /// <summary>
        /// Lezgin
        /// </summary>
        LI_Lezgin = 1605,
        
        /// <summary>
        /// Luba
        /// </summary>
        LI_Luba = 1606,
        
        /// <summary>
        /// Malagasy
        /// </summary>
        LI_Malagasy = 1607,
        
        /// <summary>
        /// Malinke
        /// </summary>
        LI_Malinke = 1608,
        
        /// <summary>
        /// Mansi
        /// </summary>
        LI_Mansi = 1609,
        
        /// <summary>
        /// Mari
        /// </summary>
        LI_Mari = 1610,
        
        /// <summary>
        /// Maya
        /// </summary>
        LI_Maya = 1611,
        
        /// <summary>
        /// Miao
        /// </summary>
        LI_Miao = 1612,
        
        /// <summary>
        /// Minankabaw
        /// </summary>
        LI_Minankabaw = 1613,
        
        /// <summary>
        /// Mohawk
        /// </summary>
        LI_Mohawk = 1614,
        
        /// <summary>
        /// Mordvin
        /// </summary>
        LI_Mordvin = 1615,
        
        /// <summary>
        /// Nahuatl
        /// </summary>
        LI_Nahuatl = 1616,
        
        /// <summary>
        /// Nenets
        /// </summary>
        LI_Nenets = 1618,
        
        /// <summary>
        /// Nivkh
        /// </summary>
        LI_Nivkh = 1619,
        
        /// <summary>
        /// Nogay
        /// </summary>
        LI_Nogay = 1620,
        
        /// <summary>
        /// Nyanja
        /// </summary>
        LI_Nyanja = 1621,
        
        /// <summary>
        /// Occidental
        /// </summary>
        LI_Occidental = 1622,
        
        /// <summary>
        /// Ojibway
        /// </summary>
        LI_Ojibway = 1623,
        
        /// <summary>
        /// Papiamento
        /// </summary>
        LI_Papiamento = 1624,
        
        /// <summary>
        /// Pidgin English
        /// </summary>
        LI_PidginEnglish = 1625,
        
        /// <summary>
        /// Quechua
        /// </summary>
        LI_Quechua = 1626,
        
        /// <summary>
        /// Romany
        /// </summary>
        LI_Romany = 1627,
        
        /// <summary>
        /// Ruanda
        /// </summary>
        LI_Ruanda = 1628,
        
        /// <summary>
        /// Rundi
        /// </summary>
        LI_Rundi = 1629,
        
        /// <summary>
        /// Selkup
        /// </summary>
        LI_Selkup = 1630,
        
        /// <summary>
        /// Shona
        /// </summary>
        LI_Shona = 1631,
        
        /// <summary>
        /// Sioux
        /// </summary>
        LI_Sioux = 1632,
        
        /// <summary>
        /// Somali
        /// </summary>
        LI_Somali = 1633,
        
        /// <summary>
        /// Sotho
        /// </summary>
        LI_Sotho = 1634,
        
        /// <summary>
        /// Sunda
        /// </summary>
        LI_Sunda = 1635,
        
        /// <summary>
        /// Swazi
        /// </summary>
        LI_Swazi = 1636,
        
        /// <summary>
        /// Tabassaran
        /// </summary>
        LI_Tabassaran = 1637,
        
        /// <summary>
        /// Tajik
        /// </summary>
        LI_Tajik = 1638,
        
        /// <summary>
        /// Tahitian
        /// </summary>
        LI_Tahitian = 1639,
        
        /// <summary>
        /// Tinpo
        /// </summary>
        LI_Tinpo = 1640,
        
        /// <summary>
        /// Tongan
        /// </summary>
        LI_Tongan = 1641,
        
        /// <summary>
        /// Tun
        /// </summary>
        LI_Tun = 1642,
        
        /// <summary>
        /// Turkmen
        /// </summary>
        LI_Turkmen = 1643,
        
        /// <summary>
        /// Tuvin
        /// </summary>
        LI_Tuvin = 1644,
        
        /// <summary>
        /// Udmurt
        /// </summary>
        LI_Udmurt = 1645,
        
        /// <summary>
        /// Uighur, Cyrillic
        /// </summary>
        LI_UighurCyrillic = 1646,
        
        /// <summary>
        /// Visayan
        /// </summary>
        LI_Visayan = 1648,
        
        /// <summary>
        /// Wolof
        /// </summary>
        LI_Wolof = 1649,
        
        /// <summary>
        /// Yakut
        /// </summary>
        LI_Yakut = 1650,
        
        /// <summary>
        /// Zapotec
        /// </summary>
        LI_Zapotec = 1651,
        
        /// <summary>
        /// Hausa
        /// </summary>
        LI_Hausa = 1652,
        
        /// <summary>
        /// English, pre-reform spelling
        /// </summary>
        LI_OldEnglish = 32777,
        
        /// <summary>
        /// German, pre-reform spelling
        /// </summary>
        LI_OldGerman = 33799,
        
        /// <summary>
        /// French, pre-reform spelling
        /// </summary>
        LI_OldFrench = 32780,
        
        /// <summary>
        /// Italian, pre-reform spelling
        /// </summary>
        LI_OldItalian = 32784,
        
        /// <summary>
        /// Spanish, pre-reform spelling
        /// </summary>
        LI_OldSpanish = 32778,
        
        /// <summary>
        /// English, law terminology
        /// </summary>
        LI_EnglishLaw = 35849,
        
        /// <summary>
        /// German, law terminology
        /// </summary>
        LI_GermanLaw = 34823,
        
        /// <summary>
        /// German, new spelling, law terminology
        /// </summary>
        LI_GermanNewSpellingLaw = 35847,
        
        /// <summary>
        /// English, medical terminology
        /// </summary>
        LI_EnglishMedical = 33801,
        
        /// <summary>
        /// German, medical terminology
        /// </summary>
        LI_GermanMedical = 36871,
        
        /// <summary>
        /// German, new spelling, medical terminology
        /// </summary>
        LI_GermanNewSpellingMedical = 37895,
        
        /// <summary>
        /// Uighur, Latin
        /// </summary>
        LI_UighurLatin = 1647,
        
        /// <summary>
        /// Latvian, Gothic
        /// </summary>
        LI_LatvianGothic = 1655,
    }
    
    /// <summary>
    /// Progress event handler of a document
    /// </summary>
    /// <param name="sender">Document that reports progress</param>
    /// <param name="Percentage">Percentage of work that is fulfilled by the current operation</param>
    /// <param name="cancel">Whether to stop the current operation</param>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.DIFRDocumentEvents_OnProgressEventHandler")]
    public delegate void DIFRDocumentEvents_OnProgressEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] FRDocument sender, [System.Runtime.InteropServices.InAttribute()] int Percentage, out bool cancel);
    
    /// <summary>
    /// The values line up one-to-one with OCR.PDFExportMode, so a direct integer cast between the
    /// two works only while both keep this order.
    /// </summary>
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.PDFExportModeEnum")]
    public enum PDFExportModeEnum {
        
        /// <summary>
        /// Text only
        /// </summary>
        PEM_TextOnly = 0,
        
        /// <summary>
        /// Text shown over picture
        /// </summary>
        PEM_TextOnImage = 1,
        
        /// <summary>
        /// Text shown behind picture
        /// </summary>
        PEM_ImageOnText = 2,
        
        /// <summary>
        /// Image only
        /// </summary>
        PEM_ImageOnly = 3,
    }
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.RTFPageSynthesisModeEnum")]
    public enum RTFPageSynthesisModeEnum {
        
        /// <summary>
        /// Unknown page synthesis mode
        /// </summary>
        PSM_Unknown = 0,
        
        /// <summary>
        /// Generate plain text pages
        /// </summary>
        PSM_RTFPlainText = 1,
        
        /// <summary>
        /// Text split by paragraphs
        /// </summary>
        PSM_RTFFormatParagraphs = 2,
        
        /// <summary>
        /// Generate columns for separate blocks of text and tables
        /// </summary>
        PSM_RTFColumns = 3,
    }
    
    [System.Runtime.InteropServices.TypeIdentifierAttribute("90000000-0000-1056-976e-008048d53ae3", "FREngine.MultiProcessingModeEnum")]
    public enum MultiProcessingModeEnum {
        
        /// <summary>
        /// Engine will not use several CPU cores for recognition.
        /// </summary>
        MPM_Sequential = 0,
        
        /// <summary>
        /// Engine will automatically decide whether to use one or more CPU cores for recognition.
        /// </summary>
        MPM_Auto = 1,
        
        /// <summary>
        /// Engine will always use all available CPU cores(if the recognition task needed it).
        /// </summary>
        MPM_Parallel = 2,
    }
    
    /// <summary>
    /// Main engine interface
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("90001000-0000-1056-976E-008048D53AE3")]
    public interface IEngine {

        /// <summary>
        /// Represents engine's multiprocessing mode.
        /// </summary>
        MultiProcessingModeEnum MultiProcessingMode {
            // The getter and setter share the same DispId, as COM property accessors do.
            [System.Runtime.InteropServices.DispId(135)]
            get;

            [System.Runtime.InteropServices.DispId(135)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }

        /// <summary>
        /// Creates an empty BaseLanguage object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(5)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        BaseLanguage CreateBaseLanguage();

        /// <summary>
        /// Creates TextLanguage object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        TextLanguage CreateTextLanguage();

        /// <summary>
        /// Creates new PageProcessingParams object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(13)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PageProcessingParams CreatePageProcessingParams();

        /// <summary>
        /// Creates CharParams object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(19)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        CharParams CreateCharParams();

        /// <summary>
        /// Creates an instance of the RTFExportParams object, which is used to specify various RTF exporting parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(29)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        RTFExportParams CreateRTFExportParams();

        /// <summary>
        /// Creates an instance of the PDFExportParams object, which is used to specify various PDF exporting parameters.
        /// </summary>
        [System.Runtime.InteropServices.DispId(34)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        PDFExportParams CreatePDFExportParams();

        /// <summary>
        /// Creates an instance of the StandardDictionaryDescription object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(103)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        StandardDictionaryDescription CreateStandardDictionaryDesc();

        /// <summary>
        /// Deletes the DocumentAnalyzer object if it was created.
        /// </summary>
        [System.Runtime.InteropServices.DispId(113)]
        void CleanDocumentAnalyzer();

        /// <summary>
        /// Activates an engine module.
        /// </summary>
        [System.Runtime.InteropServices.DispId(117)]
        void LoadModule([System.Runtime.InteropServices.InAttribute()] FREngineModuleEnum Value);

        /// <summary>
        /// Returns the Engine's license for the current session.
        /// </summary>
        License CurrentLicense {
            // Read-only COM property returning the license interface.
            [System.Runtime.InteropServices.DispId(119)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Creates an empty FRDocument object.
        /// </summary>
        [System.Runtime.InteropServices.DispId(130)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FRDocument CreateFRDocument();

        /// <summary>
        /// Loads a picture into a new FRDocument object. PrepareMode is optional.
        /// </summary>
        [System.Runtime.InteropServices.DispId(131)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FRDocument CreateFRDocumentFromImage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string ImageFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] PrepareImageMode PrepareMode = null);
    }
}
