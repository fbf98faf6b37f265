/*
 * Runs a license-or-trial gate before the game. On load it skips itself if a marker file exists in
 * the user's Personal folder. Otherwise it reads a remaining-trial counter from a file and
 * decrements it, then writes the counter back when the form closes. The on-screen key buttons and
 * backspace edit the text box, and every edit re-checks it against the accepted keys. Starting
 * while licensed writes the marker file, so later runs skip the form.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.ComponentModel;
using Microsoft.VisualBasic;

namespace Mahjong
{
	public partial class Activate : Form
	{
		String	fNPNY		=Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\555cccbf-c13e-4091-a3a7-1e566227b20d.pny";
		String	fNPOK		=Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\555cccbf-c13e-4091-a3a7-1e566227b20d.pok";
		String	fNAOK		=Environment.GetFolderPath(Environment.SpecialFolder.Personal)+"\\555cccbf-c13e-4091-a3a7-1e566227b20d.aok";

		/// <summary>
		/// Remaining trial starts; lowered by one each time the form loads past the marker checks
		/// and saved back in Activate_Closing.
		/// </summary>
		int		RemainC;
		Boolean	Licensed	=false;

		String	fNNY;
		String	fNOK;
		Button[]	KEYS=new Button[15];


		public Activate()
		{
			InitializeComponent();
		}

		//---------------------------------------------------------------------------
		// Load
		//---------------------------------------------------------------------------
		private void Activate_Load(object sender, EventArgs e)
		{
			// Left at 0 unless the Exit button sets it to -1.
			MF.RetVal	=0;
			// Either marker file's existence alone skips the form; contents are not read, and fNNY
			// stays null on these early returns.
			if(File.Exists(fNAOK))
			{
				Close();
				return;
			}
			if(File.Exists(fNPOK))
			{
				Close();
				return;
			}

			fNNY	=fNPNY;
			fNOK	=fNPOK;
			try
			{
				StreamReader sr=new StreamReader(fNNY, Encoding.UTF8);
				String str=sr.ReadLine();
				sr.Close();
				// The first 8 characters are a fixed prefix, the same one Activate_Closing writes.
				// For a line of that prefix plus "05", the count parses as 5, becomes 4 and shows
				// "あと4回".
				str	=str.Substring(8);
				RemainC	=Convert.ToInt32(str);
				RemainC--;
				if(RemainC<0)
					RemainC=0;
				if(RemainC<=0)
					but_GameStart.Enabled=false;
			}
			catch
			{
				// Any failure (missing file, line shorter than 8, non-numeric text) resets the
				// trial to 30 uses, without the decrement.
				RemainC=30;
			}
			Lab_Mes1.Text	=String.Format("あと{0}回", RemainC);

			// Index order differs from the form layout: 0–4 hold A–E and 5–14 hold the digits 0–9
			// in order.
			KEYS[ 0]=button00;
			KEYS[ 1]=button01;
			KEYS[ 2]=button02;
			KEYS[ 3]=button03;
			KEYS[ 4]=button04;
			KEYS[ 5]=button05;
			KEYS[ 6]=button06;
			KEYS[ 7]=button07;
			KEYS[ 8]=button08;
			KEYS[ 9]=button09;
			KEYS[10]=button10;
			KEYS[11]=button11;
			KEYS[12]=button12;
			KEYS[13]=button13;
			KEYS[14]=button14;

			for(int i=0; i<15; i++)
				((Button)KEYS[i]).Click+=new EventHandler(this.KEYS_Click);
		}

		//---------------------------------------------------------------------------
		// Closing
		//---------------------------------------------------------------------------
		private void Activate_Closing(object sender, CancelEventArgs e)
		{
			try
			{
				StreamWriter sw=new StreamWriter(fNNY, false, Encoding.UTF8);
				// "{0:00}" pads to at least two digits, so 4 is stored as "04".
				sw.WriteLine("OJPPLS69"+String.Format("{0:00}", RemainC));
				sw.Close();
			}
			catch
			{}
		}

		//---------------------------------------------------------------------------
		// Key push
		//---------------------------------------------------------------------------
		private void KEYS_Click(object sender, EventArgs e)
		{
			// This handler is attached only to the 15 KEYS buttons, so the search finds the
			// sender.
			int sn=-1;
			for(int i=0; i<KEYS.Length; i++)
			{
				if(KEYS[i].Equals(sender))
				{
					sn	=i;
					break;
				}
			}
			tBOX.Text	+=KEYS[sn].Text;
		}

		//---------------------------------------------------------------------------
		// BS
		//---------------------------------------------------------------------------
		private void but_BS_Click(object sender, EventArgs e)
		{
			// Guards Remove from a start index of -1 on empty text.
			if(tBOX.Text=="")
				return;
			tBOX.Text	=tBOX.Text.Remove(tBOX.Text.Length-1, 1);
		}

		//---------------------------------------------------------------------------
		// Chack KEY
		//---------------------------------------------------------------------------
		private void tBOX_TextChanged(object sender, EventArgs e)
		{
			// Only an exact, case-sensitive match licenses. Key buttons and backspace also raise
			// this event, because they assign Text.
			if(tBOX.Text=="LICENSE_KEY_1")
			{
				Lab_Mes1.Text		="Thanks!";
				but_GameStart.Text	="ゲームスタート";
				but_GameStart.Enabled=true;
				Licensed			=true;
				return;
			}
			else if(tBOX.Text=="LICENSE_KEY_2")
			{
				Lab_Mes1.Text		="Thanks!";
				but_GameStart.Text	="ゲームスタート";
				but_GameStart.Enabled=true;
				Licensed			=true;
				return;
			}

			Lab_Mes1.Text		=String.Format("あと{0}回", RemainC);
			but_GameStart.Text	="試用する";
			// Typing away from a valid key keeps Start disabled once trials are used up.
			if(RemainC<=0)
				but_GameStart.Enabled=false;
			Licensed			=false;
		}

		//---------------------------------------------------------------------------
		// Start
		//---------------------------------------------------------------------------
		private void but_GameStart_Click(object sender, EventArgs e)
		{
			if(Licensed)
			{
				try
				{
					// Written to the .pok path, whose existence makes later loads close at once.
					StreamWriter sw=new StreamWriter(fNOK, false, Encoding.UTF8);
					sw.WriteLine("-1");
					sw.Close();
				}
				catch
				{}
			}
			Close();
		}

		//---------------------------------------------------------------------------
		// Exit
		//---------------------------------------------------------------------------
		private void but_Exit_Click(object sender, EventArgs e)
		{
			MF.RetVal	=-1;
			Close();
		}

		//--------------------------------------------------------------------------
		// Shop's HP
		//--------------------------------------------------------------------------
		private void linkLab_Shop_Click(object sender, EventArgs e)
		{
			ProcessStartInfo PSI=new ProcessStartInfo();
			PSI.FileName="http://shop.example/game/download.htm"; 
			Process.Start(PSI);
		}

		//--------------------------------------------------------------------------
		// linkUpdate_LinkClicked
		//--------------------------------------------------------------------------
		private void linkUpdate_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				Process.Start("http://shop.example/game/download.htm");
			}
			catch
			{
				SystemSounds.Beep.Play();
			}
		}
	}
}
