using System.Windows.Forms;
using System.IO.Ports;
namespace DJ_X100EditTool
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		public static int RxModType     = 0;
		public static bool NdxnFarm     = true;
		/// <summary>
		/// The four per-channel arrays share one length of 1000 and the Buff and Prev copies repeat
		/// it, so a resize must change all twelve together. Entries start null until filled.
		/// </summary>
		public static string[] FreqData = new string[1000];
		public static string[] NameData = new string[1000];
		public static string[] CommData = new string[1000];
		public static string[] BankData = new string[1000];
		public static string[] BankName = new string[8];
		public static string[] ScanData = new string[50];
		public static string[] BankLinkName = new string[6];
		public static string[] ScanLinkName = new string[6];
		public static string[] BankLinkData = new string[2];
		public static string[] ScanLinkData = new string[4];
		public static string[] ScanLinkDataWrite = new string[4];
		public static int MemWriteType = 0;
		public static string DispEdited = "";
		public static string DispEditedStr = " *";
		public static bool DispTitleRenew = false;
		public static bool BankChange = false;
		public static bool MemoryWait = true;
		/// <summary>
		/// Buffered copy of the working set. Each array matches its working counterpart's length.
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
		/// <summary>
		/// Previous copy, sized like the working and buffered sets.
		/// </summary>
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
		/// One flag per ScanData entry. Both lengths must stay at 50.
		/// </summary>
		public static bool[] ScaneEnableList = new bool[50];

		private delegate void AddRxData(string data);
		private delegate void ListTxData();
	}
}
