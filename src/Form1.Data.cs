/*
 * Holds the editor form's shared tables and state: fixed lists of modes, steps, attenuator and
 * squelch settings, CTCSS tones and DCS codes, the per-mode flag tables, and working arrays of
 * channel, bank and scan data. Most data arrays are static, so every Form1 instance sees the same
 * values. The Buff and Prev sets repeat the sizes of the main channel, scan, bank and link arrays.
 * A channel index runs from 0 to MaxMemoryCh, which matches the 1000-slot arrays.
 */
using System.Windows.Forms;
using System.IO.Ports;
namespace DJ_X100EditTool
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Static, so one receiver type is shared by the whole program; the starting value 0
		/// selects the smallest mode set (7 modes) and ConfigTab0.
		/// </summary>
		public static int RxModType     = 0;
		/// <summary>
		/// Highest channel index; the 1000-entry arrays hold indices 0 through this value.
		/// </summary>
		public const int MaxMemoryCh    = 999;
		/// <summary>
		/// Must equal ModeList.Length and the length of each ConfigTab array (21).
		/// </summary>
		public const int ModeNum        = 21;
		/// <summary>
		/// Must equal StepList.Length (14).
		/// </summary>
		public const int StepNum        = 14;
		/// <summary>
		/// Two distinct one-character markers, one for an offset step that is off and one for a
		/// step that is on.
		/// </summary>
		public const string OffsetStepOffChar = "-";
		public const string OffsetStepOnChar  = "○";
		/// <summary>
		/// 256 'F' characters, the same length as DefaultScanData.
		/// </summary>
		public static readonly string BlankScanData   = new string('F', 256);
		/// <summary>
		/// 16 + 4 + 236 = 256 characters, so it lines up with BlankScanData.
		/// </summary>
		public static readonly string DefaultScanData = new string('0', 16) + "0007" + new string('0', 236);
		/// <summary>
		/// Indices 11 and 12 are empty strings. Type 2 in ModeCount (16 modes) reaches up to C4FM
		/// and so includes both blanks, while type 1 (11 modes) stops at T61_typ4.
		/// </summary>
		public static readonly string[] ModeList = { "FM", "NFM", "AM", "NAM", "T98", "T102_B54", "DMR", "T61_typ1", "T61_typ2", "T61_typ3", "T61_typ4", "", "", "dPMR", "DSTAR", "C4FM", "AIS", "ACARS", "POCSAG", "12KIF_W", "12KIF_N" };
		/// <summary>
		/// How many entries of ModeList each receiver type (RxModType 0-3) offers.
		/// </summary>
		public static readonly int[] ModeCount = { 7, 11, 16, 21 };
		public static readonly string[] StepList = { "1.00k", "5.00k", "6.25k", "8.33k", "10.00k", "12.50k", "15.00k", "20.00k", "25.00k", "30.00k", "50.00k", "100.00k", "125.00k", "200.00k" };
		public static readonly string[] AttList = { "OFF", "10dB", "20dB" };
		public static readonly string[] SqlList = { "OFF", "CTCSS", "DCS", "R_CTCSS", "R_DCS", "JR", "MSK" };
		/// <summary>
		/// The first literal ends with a space, so the joined text splits into 50 tones; without
		/// that space, 151.4 and 156.7 would fuse into one entry.
		/// </summary>
		public static readonly string[] ToneList = ("67.0 69.3 71.9 74.4 77.0 79.7 82.5 85.4 88.5 91.5 94.8 97.4 100.0 103.5 107.2 110.9 114.8 118.8 123.0 127.3 131.8 136.5 141.3 146.2 151.4 " +
			"156.7 159.8 162.2 165.5 167.9 171.3 173.8 177.3 179.9 183.5 186.2 189.9 192.8 196.6 199.5 203.5 206.5 210.7 218.1 225.7 229.1 233.6 241.8 250.3 254.1").Split(' ');
		/// <summary>
		/// The same trailing-space rule as ToneList applies: Split(' ') makes one entry per code,
		/// and a doubled space would add an empty entry.
		/// </summary>
		public static readonly string[] DcsList = ("017 023 025 026 031 032 036 043 047 050 051 053 054 065 071 072 073 074 114 115 116 122 125 131 132 134 143 145 152 155 156 162 165 172 174 205 212 223 225 226 243 244 245 246 251 252 " +
			"255 261 263 265 266 271 274 306 311 315 325 331 332 343 346 351 356 364 365 371 411 412 413 423 431 432 445 446 452 454 455 462 464 465 466 503 506 516 523 526 532 546 565 606 612 624 627 631 632 654 662 664 703 712 723 731 732 734 743 754").Split(' ');
		/// <summary>
		/// One flag per settings item (ATT, squelch, tone, DCS) for each mode: ConfigTab0 for types 0
		/// and 1, ConfigTab1 for type 2, ConfigTab for type 3.
		/// </summary>
		public static readonly string[] ConfigTab0 = { "1111", "1111", "1111", "1111", "1000", "1000", "1000", "1000", "1000", "1000", "1000", "0000", "0000", "0000", "0000", "0000", "0000", "0000", "0000", "0000", "0000" };
		/// <summary>
		/// Differs from ConfigTab0 only at indices 13 to 15 (dPMR, DSTAR, C4FM), which gain the
		/// first flag.
		/// </summary>
		public static readonly string[] ConfigTab1 = { "1111", "1111", "1111", "1111", "1000", "1000", "1000", "1000", "1000", "1000", "1000", "0000", "0000", "1000", "1000", "1000", "0000", "0000", "0000", "0000", "0000" };
		/// <summary>
		/// Differs from ConfigTab1 only at indices 16 to 20 (AIS through 12KIF_N), which gain the
		/// first flag; the blank modes 11 and 12 stay 0000 in every table.
		/// </summary>
		public static readonly string[] ConfigTab  = { "1111", "1111", "1111", "1111", "1000", "1000", "1000", "1000", "1000", "1000", "1000", "0000", "0000", "1000", "1000", "1000", "1000", "1000", "1000", "1000", "1000" };
		public static bool FileEncryp   = true;
		public string OldVal     = "";
		public string FileName   = "";
		public string DispFileName = "無題";
		public string ComStr     = "";
		public string ChanData   = "";
		public string TxStr      = "";
		public int CmdCount      = 0;
		public bool ModelCheck   = false;
		/// <summary>
		/// 0 idle, 100 while writing to the receiver, 200 while code rewrites grid cells.
		/// </summary>
		public int ReadWrite            = 0;
		public int MultiSelectStart     = 0;
		public int MultiSelectWidth     = 0;
		private DataGridViewRow[] old;
		/// <summary>
		/// Rows kept by コピー and 切り取り for 張り付け and 挿入, with how many of each.
		/// </summary>
		public string[] CopyFreqData = new string[1000];
		public string[] CopyNameData = new string[1000];
		public string[] CopyCommData = new string[1000];
		public string[] CopyBankData = new string[1000];
		public string[] CopyScanData = new string[50];
		public string[] CopyBankLinkData = new string[20];
		public string[] CopyBankLinkName = new string[20];
		public string[] CopyScanLinkData = new string[20];
		public string[] CopyScanLinkName = new string[20];
		/// <summary>
		/// The channel Copy arrays match the 1000-slot static arrays, but the copy link arrays hold
		/// 20 entries, more than BankLinkData (2) or ScanLinkData (4).
		/// </summary>
		public int CopyMemCount      = 0;
		public int CopyScanCount     = 0;
		public int CopyBankLinkCount = 0;
		public int CopyScanLinkCount = 0;
		public static bool NdxnFarm     = true;
		public static string[] FreqData = new string[1000];
		public static string[] NameData = new string[1000];
		public static string[] CommData = new string[1000];
		public static string[] BankData = new string[1000];
		/// <summary>
		/// BankName holds 8 names, while BankLinkName and ScanLinkName hold 6 each.
		/// </summary>
		public static string[] BankName = new string[8];
		public static string[] ScanData = new string[50];
		public static string[] BankLinkName = new string[6];
		public static string[] ScanLinkName = new string[6];
		public static string[] BankLinkData = new string[2];
		public static string[] ScanLinkData = new string[4];
		/// <summary>
		/// Same size as ScanLinkData (4).
		/// </summary>
		public static string[] ScanLinkDataWrite = new string[4];
		public static int MemWriteType = 0;
		public static string DispEdited = "";
		public static string DispEditedStr = " *";
		public static bool DispTitleRenew = false;
		public static bool BankChange = false;
		public static bool MemoryWait = true;
		/// <summary>
		/// The Buff arrays, and the Prev arrays below them, repeat each main data array size for
		/// size, including BankName (8) and the link arrays.
		/// </summary>
		public static string[] BuffFreqData = new string[1000];
		public static string[] BuffNameData = new string[1000];
		public static string[] BuffCommData = new string[1000];
		public static string[] BuffBankData = new string[1000];
		public static string[] BuffScanData = new string[50];
		public static string[] BuffBankName = new string[8];
		public static string[] BuffBankLinkData = new string[2];
		public static string[] BuffBankLinkName = new string[6];
		public static string[] BuffScanLinkData = new string[4];
		public static string[] BuffScanLinkName = new string[6];
		public static string[] PrevFreqData = new string[1000];
		public static string[] PrevNameData = new string[1000];
		public static string[] PrevCommData = new string[1000];
		public static string[] PrevBankData = new string[1000];
		public static string[] PrevScanData = new string[50];
		public static string[] PrevBankName = new string[8];
		public static string[] PrevBankLinkData = new string[2];
		public static string[] PrevBankLinkName = new string[6];
		public static string[] PrevScanLinkData = new string[4];
		public static string[] PrevScanLinkName = new string[6];
		/// <summary>
		/// One flag per ScanData slot (50).
		/// </summary>
		public static bool[] ScanEnableList = new bool[50];

		/// <summary>
		/// Delegate shapes with no return value: this one passes a single string, and ListTxData
		/// takes no arguments.
		/// </summary>
		private delegate void AddRxData(string data);
		private delegate void ListTxData();
	}
}
