using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mahjong.Solsarix;

namespace Mahjong
{
    internal class Sounds : IDisposable
    {
        // DLLの読み込み 
        [DllImport("mp3Player.dll")]
        public static extern int m_Init();
        [DllImport("mp3Player.dll")]
        public static extern int m_Dispose();
        [DllImport("mp3Player.dll",
            CharSet=System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int m_Play(string FileName, int Vol, int LoopCounter);
        [DllImport("mp3Player.dll")]
        public static extern int m_Stop(int mID);
        [DllImport("mp3Player.dll")]
        public static extern int m_Volume(int mID, int Vol);
        [DllImport("mp3Player.dll")]
        public static extern int m_GetState(int mID);
        public static bool sEnabled = true;

        public Sounds()
        {
            //初期化 
            m_Init();
            return;
        }
        public void Dispose()
        {
            //解放 
            m_Dispose();
        }
        
        public static void Okay()
        {
            m_Play(
System.Environment.CurrentDirectory + @"\SE\Kui.wav", 
9, 0);
        }
        public static void Beep()
        {
            m_Play(
System.Environment.CurrentDirectory + @"\SE\Beep.wav", 
12, 0);
        }

        public static void cMenuOpen()
        {
            if (sEnabled != true)
            {
                return;
            }
            m_Play(
System.Environment.CurrentDirectory + @"\SE\Open.wav", 12, 0);
        }
        public static void Reach()
        {
            //リーチ音 
            if (sEnabled != true)
            {
                return;
            }
            m_Play(
System.Environment.CurrentDirectory + @"\SE\Reach.wav", 12, 0);
        }
        public static void Ron()
        {
            //ロン音 
            if (sEnabled != true)
            {
                return;
            }
            m_Play(
System.Environment.CurrentDirectory + @"\SE\Ron.wav", 12, 0);
        }
        public static void Tumo()
        {
            if (sEnabled != true)
            {
                return;
            }
            m_Play(
System.Environment.CurrentDirectory + @"\SE\Tumo.wav", 12, 0);
        }
        public static void RonTumo()
        {
            if (sEnabled != true)
            {
                return;
            }
            m_Play(
System.Environment.CurrentDirectory + @"\SE\Beep.wav", 12, 0);
        }
        
        public static void Nagare()
        {
            //流局の音 
            if (sEnabled != true)
            {
                return;
            }
            m_Play(System.Environment.CurrentDirectory + @"\SE\Nagare.wav", 9, 0);
        }
        public static void Congraturations()
        {
            if (sEnabled != true)
            {
                return;
            }
            m_Play(System.Environment.CurrentDirectory + @"\SE\Congra.wav", 12, 0);

        }

        public static void Sorry()
        {
            if (sEnabled != true)
            {
                return;
            }
            m_Play(System.Environment.CurrentDirectory + @"\SE\Sorry.wav", 12, 0);

        }
        public static void Kui()
        {
            if (sEnabled != true)
            {
                return;
            }
            if (AI.Human[0] != true)
            {
                return;
            }
            m_Play(System.Environment.CurrentDirectory + @"\SE\Kui.wav", 9, 0);
        }
        public static void pSute()
        {
            if (sEnabled != true)
            {
                return;
            }
            if (AI.Human[0] != true)
            {
                return;
            }

            m_Play(System.Environment.CurrentDirectory + @"\SE\pSute.wav", 8, 0);
        }
        public static void Tang()
        {
            if (sEnabled != true)
            {
                return;
            }
            m_Play(System.Environment.CurrentDirectory + @"\SE\pSute.wav", 8, 0);
        }

    }
}
