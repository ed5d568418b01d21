namespace Autodesk.InventorBuilder
{
    /// <summary>
    /// Shared constants for assembly version attributes.
    /// </summary>
    static class VersionInfo
    {
        public const string AssemblyVersion = "31.20.33400.0000";

		/// <summary>
		/// Kept as text because these values are inserted into attribute strings.
		/// </summary>
		public const string ProductVersionYear = "2027";

		public const string ProductVersionNumberMajor = "31";

		/// <summary>
		/// Use this copyright info from 1996 to 2026
		/// </summary>
		public const string CopyRightFrom1996 = "Copyright © 1996-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 1997 to 2026
		/// </summary>
		public const string CopyRightFrom1997 = "Copyright © 1997-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 1998 to 2026
		/// </summary>
		public const string CopyRightFrom1998 = "Copyright © 1998-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 1999 to 2026
		/// </summary>
		public const string CopyRightFrom1999 = "Copyright © 1999-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2000 to 2026
		/// </summary>
		public const string CopyRightFrom2000 = "Copyright © 2000-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2001 to 2026
		/// </summary>
		public const string CopyRightFrom2001 = "Copyright © 2001-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2002 to 2026
		/// </summary>
		public const string CopyRightFrom2002 = "Copyright © 2002-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2003 to 2026
		/// </summary>
		public const string CopyRightFrom2003 = "Copyright © 2003-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2004 to 2026
		/// </summary>
		public const string CopyRightFrom2004 = "Copyright © 2004-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2005 to 2026
		/// </summary>
		public const string CopyRightFrom2005 = "Copyright © 2005-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2006 to 2026
		/// </summary>
		public const string CopyRightFrom2006 = "Copyright © 2006-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2007 to 2026
		/// </summary>
		public const string CopyRightFrom2007 = "Copyright © 2007-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2008 to 2026
		/// </summary>
		public const string CopyRightFrom2008 = "Copyright © 2008-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2009 to 2026
		/// </summary>
		public const string CopyRightFrom2009 = "Copyright © 2009-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2010 to 2026
		/// </summary>
		public const string CopyRightFrom2010 = "Copyright © 2010-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2011 to 2026
		/// </summary>
		public const string CopyRightFrom2011 = "Copyright © 2011-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2012 to 2026
		/// </summary>
		public const string CopyRightFrom2012 = "Copyright © 2012-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2013 to 2026
		/// </summary>
		public const string CopyRightFrom2013 = "Copyright © 2013-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2014 to 2026
		/// </summary>
		public const string CopyRightFrom2014 = "Copyright © 2014-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2015 to 2026
		/// </summary>
		public const string CopyRightFrom2015 = "Copyright © 2015-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2016 to 2026
		/// </summary>
		public const string CopyRightFrom2016 = "Copyright © 2016-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2017 to 2026
		/// </summary>
		public const string CopyRightFrom2017 = "Copyright © 2017-2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2018 to 2026
		/// </summary>
		public const string CopyRightFrom2018 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2019 to 2026
		/// </summary>
		public const string CopyRightFrom2019 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2020 to 2026
		/// </summary>
		public const string CopyRightFrom2020 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2021 to 2026
		/// </summary>
		public const string CopyRightFrom2021 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2022 to 2026
		/// </summary>
		public const string CopyRightFrom2022 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2023 to 2026
		/// </summary>
		public const string CopyRightFrom2023 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2024 to 2026
		/// </summary>
		public const string CopyRightFrom2024 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2025 to 2026
		/// </summary>
		public const string CopyRightFrom2025 = "Copyright © 2026 Example Software Ltd.";

		/// <summary>
		/// Use this copyright info from 2026 to 2026
		/// </summary>
		public const string CopyRightFrom2026 = "Copyright © 2026 Example Software Ltd.";
    }
}
