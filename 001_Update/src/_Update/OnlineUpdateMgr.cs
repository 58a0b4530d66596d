/*
 * Builds an update package and launches the update dialog. The first button copies each DLL from a
 * setup folder whose name is absent from a project folder into OnlineUpdate.AutoUpdatePath\Files.
 * It records each copied name and last-write time in dic.xml and writes Start.exe's file version
 * to a Version.html file. The second button opens OnlineUpdate modally.
 */
using System;
using static System.Console;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

namespace _Update {
	public partial class OnlineUpdateMgr : Form {
		public OnlineUpdateMgr() {
			InitializeComponent();
		}
		void button1_Click(Object sender, EventArgs e) {
			var Extensions = "*.dll";
			var SetupPath = @"D:\Teltevel\Setup\QSetup\Obnevex\Files";
			var PrjPath = @"D:\Teltevel\Project96\Start\bin\Debug\Crypto";
			// The substring test against "*.dll" is what accepts a lowercased ".dll" extension.
			var Fs = from S in Directory.GetFiles(SetupPath) where Extensions.Contains(Path.GetExtension(S).ToLower()) select S;
			var ExFs = from S in Directory.GetFiles(PrjPath) where Extensions.Contains(Path.GetExtension(S).ToLower()) select new FileInfo(S).Name;
			Dictionary<String, DateTime> Map_List = new Dictionary<String, DateTime>();
			Directory.CreateDirectory(OnlineUpdate.AutoUpdatePath + @"\Files\");
			// Names within one directory are unique, so Add never meets a duplicate key here.
			foreach (var S in Fs.Where(x => !ExFs.Contains(new FileInfo(x).Name))) {
				var Info = new FileInfo(S);
				Map_List.Add(Info.Name, Info.LastWriteTime);
				File.Copy(Info.FullName, OnlineUpdate.AutoUpdatePath + @"\Files\" + Info.Name, true);
			}
			SerializeTest Serialize_Test = new SerializeTest();
			Serialize_Test.Map_list = Map_List;
			SerializeTest.Serialize(OnlineUpdate.AutoUpdatePath + "dic.xml", Serialize_Test);
			MessageBox.Show("فايل dic.xml ايجاد شد.");

			var ExeVerion = FileVersionInfo.GetVersionInfo(PrjPath + @"\Start.exe").FileVersion;
			if (File.Exists(OnlineUpdate.AutoUpdatePath + ProductName + "Version.html"))
				File.Delete(OnlineUpdate.AutoUpdatePath + ProductName + "Version.html");
			// The file holds only Start.exe's FileVersion string, named after ProductName.
			File.WriteAllText(OnlineUpdate.AutoUpdatePath + ProductName + "Version.html", ExeVerion);
			MessageBox.Show("فايل " + ProductName + "Version.html" + " ايجاد شد.");
		}
		void button2_Click(Object sender, EventArgs e) {
			new OnlineUpdate().ShowDialog();
		}
		void Form6_Load(Object sender, EventArgs e) {
		}
	}
}
