using System; using System.IO.Ports;
class P { static void Main(){ foreach (var s in SerialPort.GetPortNames()) Console.WriteLine(s);
 var p = new SerialPort("/dev/ttyUSB96", 115200); try { p.Open(); p.Write("AL~WHOEX\r\n"); System.Threading.Thread.Sleep(300); Console.WriteLine("got:"+p.ReadExisting()); p.Close(); } catch (Exception e) { Console.WriteLine(e); } } }
