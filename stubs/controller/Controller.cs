// Stand-in for the actuator controller device (not its firmware): it answers the program's serial
// commands on a pseudo-terminal linked as <folder>/COM0, so the online jobs run without hardware.
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace ControllerStandIn
{
    static class Controller
    {
        [DllImport("libc", SetLastError = true)] static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] static extern int unlockpt(int fd);
        [DllImport("libc")] static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc")] static extern void cfmakeraw(byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int tcsetattr(int fd, int action, byte[] termios);
        [DllImport("libc", SetLastError = true)] static extern int symlink(string target, string link);
        [DllImport("libc", SetLastError = true)] static extern int unlink(string path);

        const int O_RDWR = 2, O_NOCTTY = 0x100, TCSANOW = 0;
        const int POS_MAX = 3000;

        class Axis
        {
            public double From, To, Rate;   // start and target pulse, jog speed in pulses per ms
            public long T0, Dur;            // start time and duration of the move, ms
            public int Jog;                 // +1 / -1 while jogging
            public bool Moving, Homing, Homed;
        }

        // Parameter blocks 0..E (block 2 unused), 32 hex characters each. The actuator blocks
        // (4, 7, A, D) name the catalogue actuators of the default ini: 28L-050, 28L-100, 42L-100,
        // 28H-100, no PG, no wide slider; max pulse = ceil(stroke / lead * PPR).
        static readonly string[] Block =
        {
            "000F0000000000000000000000000000",   // 0: mask 0F = 4 axes enabled
            "01010101010102010000000000000000",   // 1: home sequence, then the catalogue nElectric per axis
            "00000000000000000000000000000000",   // 2: not used
            "00643214140500640000000000000000",   // 3: axis 1 home / PG (PG off)
            "00060320001A0B0A1C4C003200000000",   // 4: axis 1 actuator  28L-050, lead 6, PPR 800, max 6667
            "0A0A010A0A0000000000000000000000",   // 5: axis 1 positioning
            "00643214140500640000000000000000",   // 6
            "000603200034160A1C4C006400000000",   // 7: axis 2 actuator  28L-100, lead 6, PPR 800, max 13334
            "0A0A010A0A0000000000000000000000",   // 8
            "00643214140500640000000000000000",   // 9
            "000603200034160A2A4C006400000000",   // A: axis 3 actuator  42L-100, lead 6, PPR 800, max 13334
            "0A0A010A0A0000000000000000000000",   // B
            "00643214140500640000000000000000",   // C
            "000C0320001A0B0A1C48006400000000",   // D: axis 4 actuator  28H-100, lead 12, PPR 800, max 6667
            "0A0A010A0A0000000000000000000000",   // E
        };

        static readonly string[] Pos = new string[POS_MAX];     // 47-char records
        static readonly Axis[] Ax = { new Axis(), new Axis(), new Axis(), new Axis() };
        static readonly Stopwatch Clock = Stopwatch.StartNew();
        static string Outputs = "40000";        // 0WB / 0RB: RDY on
        const string Inputs = "0000011";        // 0RY: IN1 and LS1 on

        static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono Controller.exe <working folder of the program>");
                return 2;
            }
            // Every record starts with the program's defaults: vel 50, acc 20, way 0, pulse 0, H 0, OUT 0.
            for (int i = 0; i < POS_MAX; i++) Pos[i] = "03214000000032140000000321400000003214000000000";

            int master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
            {
                Console.Error.WriteLine("cannot open a pseudo-terminal");
                return 1;
            }
            string slave = Marshal.PtrToStringAnsi(ptsname(master));
            // The slave stays open here too, so the master never sees a hang-up while the program
            // closes and reopens the port.
            int slaveFd = open(slave, O_RDWR | O_NOCTTY);
            byte[] tio = new byte[256];
            if (slaveFd < 0 || tcgetattr(slaveFd, tio) != 0)
            {
                Console.Error.WriteLine("cannot open " + slave);
                return 1;
            }
            cfmakeraw(tio);
            tcsetattr(slaveFd, TCSANOW, tio);

            string link = System.IO.Path.Combine(args[0], "COM0");
            unlink(link);
            if (symlink(slave, link) != 0)
            {
                Console.Error.WriteLine("cannot create " + link);
                return 1;
            }
            RemoveLinkOnSignal(link);
            Console.WriteLine("ready " + slave);

            byte[] buf = new byte[4096];
            StringBuilder line = new StringBuilder();
            while (true)
            {
                int n = (int)read(master, buf, (IntPtr)buf.Length);
                if (n <= 0)
                {
                    Thread.Sleep(10);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buf[i];
                    if (c == '\r') continue;
                    if (c != '\n')
                    {
                        line.Append(c);
                        continue;
                    }
                    string cmd = line.ToString();
                    line.Clear();
                    string reply = Answer(cmd);
                    if (reply == null)
                    {
                        Console.Error.WriteLine("not understood: " + cmd);
                        reply = "0%%011";
                    }
                    byte[] data = Encoding.ASCII.GetBytes(reply + "\r\n");
                    write(master, data, (IntPtr)data.Length);
                }
            }
        }

        // Mono runs no handler on SIGTERM/SIGINT by itself; Mono.Posix's UnixSignal (loaded by
        // name, so the build needs no Mono reference) lets the link be removed before exiting.
        static void RemoveLinkOnSignal(string link)
        {
            Type sig = Type.GetType("Mono.Unix.UnixSignal, Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            if (sig == null) return;
            Type signum = sig.Assembly.GetType("Mono.Unix.Native.Signum");
            Array sigs = Array.CreateInstance(sig, 3);
            sigs.SetValue(Activator.CreateInstance(sig, Enum.Parse(signum, "SIGINT")), 0);
            sigs.SetValue(Activator.CreateInstance(sig, Enum.Parse(signum, "SIGTERM")), 1);
            sigs.SetValue(Activator.CreateInstance(sig, Enum.Parse(signum, "SIGHUP")), 2);
            var waitAny = sig.GetMethod("WaitAny", new[] { sigs.GetType() });
            Thread t = new Thread(() =>
            {
                waitAny.Invoke(null, new object[] { sigs });
                unlink(link);
                Environment.Exit(0);
            });
            t.IsBackground = true;
            t.Start();
        }

        // Returns the reply line without CR LF, or null for a command it does not know.
        static string Answer(string c)
        {
            if (c.Length < 3 || !IsHex(c.Substring(3))) return null;
            string h = c.Substring(0, 3);
            int len = c.Length;
            switch (h)
            {
                case "0RV":
                    if (len == 3) return "0RV100B4M";
                    if (len == 4 && c[3] >= '1' && c[3] <= '4') return c + "100B4R";
                    return null;
                case "0RW": return len == 3 ? "0RW1" : null;
                case "0AR": return len == 3 ? h : null;
                case "0RA": return len == 3 ? (Busy() ? "0RA0" : "0RAF") : null;
                case "0RH":
                    if (len != 3) return null;
                    Busy();
                    int en = EnabledMask(), homed = 0;
                    for (int a = 0; a < 4; a++) if (Ax[a].Homed) homed |= 1 << a;
                    return (homed & en) == en ? "0RHF" : h + (homed & en).ToString("X");
                case "0RD":
                    {
                        int b = len == 4 ? Hex(c, 3, 1) : -1;
                        return b >= 0 && b != 2 ? c + Block[b] : null;
                    }
                case "0WD":
                    {
                        int b = len >= 4 ? Hex(c, 3, 1) : -1;
                        string data = c.Substring(Math.Min(4, len));
                        if (b == 0 && data.Length == 30) Block[0] = data + "00";
                        else if (b >= 0 && b != 2 && data.Length == 32) Block[b] = data;
                        else return null;
                        return c.Substring(0, 4);
                    }
                case "0WE": return len == 4 ? c : null;
                case "0RP":
                    {
                        int p = len == 7 ? Hex(c, 3, 4) : 0;
                        return p >= 1 && p <= POS_MAX ? c + Pos[p - 1] : null;
                    }
                case "0RR":
                    {
                        int p = len == 11 ? Hex(c, 3, 4) : 0, n = len == 11 ? Hex(c, 7, 4) : 0;
                        if (p < 1 || n < 1 || p + n - 1 > POS_MAX) return null;
                        StringBuilder r = new StringBuilder(c);
                        for (int i = 0; i < n; i++) r.Append(Pos[p - 1 + i]);
                        return r.ToString();
                    }
                case "0WP":
                    {
                        int p = len == 54 ? Hex(c, 3, 4) : 0;
                        if (p < 1 || p > POS_MAX) return null;
                        Pos[p - 1] = c.Substring(7);
                        return c.Substring(0, 7);
                    }
                case "0WR":
                    {
                        int p = len >= 11 ? Hex(c, 3, 4) : 0, n = len >= 11 ? Hex(c, 7, 4) : 0;
                        if (p < 1 || n < 1 || p + n - 1 > POS_MAX || len != 11 + 47 * n) return null;
                        for (int i = 0; i < n; i++) Pos[p - 1 + i] = c.Substring(11 + 47 * i, 47);
                        return c.Substring(0, 7);
                    }
                case "0WA":
                    {
                        int f = len == 11 ? Hex(c, 3, 4) : 0, l = len == 11 ? Hex(c, 7, 4) : 0;
                        return f >= 1 && f <= l && l <= POS_MAX ? c : null;
                    }
                case "0CM": return len == 8 ? c : null;    // io / drive mode: echoed only
                case "0JA": return len >= 5 ? h : null;
                case "0CV": return len >= 8 ? h : null;
                case "0MP":
                    {
                        if (len != 8) return null;
                        int p = Hex(c, 3, 4), mask = Hex(c, 7, 1);
                        if (p > POS_MAX) return null;
                        for (int a = 0; a < 4; a++)
                        {
                            if ((mask & (1 << a)) == 0) continue;
                            if (p == 0) MoveTo(a, 0, true);     // 0MP0000<mask>: home
                            else MoveWay(a, Pos[p - 1][11 * a + 5], Hex(Pos[p - 1], 11 * a + 6, 5));
                        }
                        return h;
                    }
                case "0MV":
                    if (len != 48) return null;
                    for (int a = 0; a < 4; a++) MoveWay(a, c[3 + 11 * a + 5], Hex(c, 3 + 11 * a + 6, 5));
                    return h;
                case "0JR":
                    {
                        if (len < 8) return null;
                        int speed;
                        int.TryParse(c.Substring(7), out speed);
                        for (int a = 0; a < 4; a++)
                        {
                            if (c[3 + a] != '1' && c[3 + a] != '2') continue;
                            Axis x = Ax[a];
                            x.From = Cur(a);
                            x.T0 = Clock.ElapsedMilliseconds;
                            x.Jog = c[3 + a] == '1' ? 1 : -1;
                            x.Rate = 0.5 * (speed + 1);
                            x.Moving = x.Homing = false;
                        }
                        return h;
                    }
                case "0SP":
                    if (len != 3) return null;
                    for (int a = 0; a < 4; a++)
                    {
                        Ax[a].From = Cur(a);
                        Ax[a].Jog = 0;
                        Ax[a].Moving = Ax[a].Homing = false;
                    }
                    return h;
                case "0RC":
                    {
                        int mask = len == 4 ? Hex(c, 3, 1) : 0;
                        if (mask == 0) return null;
                        StringBuilder r = new StringBuilder(c);
                        for (int a = 0; a < 4; a++) if ((mask & (1 << a)) != 0) r.Append(Cur(a).ToString("X5"));
                        return r.ToString();
                    }
                case "0RY": return len == 3 ? h + Inputs : null;
                case "0RB": return len == 3 ? h + Outputs : null;
                case "0WB":
                    if (len != 8) return null;
                    Outputs = c.Substring(3);
                    return h;
            }
            return null;
        }

        static bool IsHex(string s)
        {
            foreach (char ch in s) if (!Uri.IsHexDigit(ch) || char.IsLower(ch)) return false;
            return true;
        }

        static int Hex(string s, int start, int width)
        {
            return Convert.ToInt32(s.Substring(start, width), 16);
        }

        static int EnabledMask()
        {
            return Hex(Block[0], 2, 2) & 0xF;
        }

        static long MaxPulse(int a)
        {
            return Hex(Block[3 * a + 4], 8, 6);
        }

        // Current pulse of axis a; a finished move settles here (and a finished homing sets Homed).
        static long Cur(int a)
        {
            Axis x = Ax[a];
            long dt = Clock.ElapsedMilliseconds - x.T0;
            double p = x.From;
            if (x.Jog != 0) p = x.From + x.Jog * x.Rate * dt;
            else if (x.Moving && dt < x.Dur) p = x.From + (x.To - x.From) * dt / x.Dur;
            else if (x.Moving)
            {
                p = x.From = x.To;
                x.Moving = false;
                if (x.Homing) x.Homed = true;
                x.Homing = false;
            }
            return (long)Math.Max(0, Math.Min(MaxPulse(a), Math.Round(p)));
        }

        static bool Busy()
        {
            bool busy = false;
            for (int a = 0; a < 4; a++)
            {
                Cur(a);
                busy |= Ax[a].Moving || Ax[a].Jog != 0;
            }
            return busy;
        }

        // way as in the position table: 1 absolute, 2 plus, 3 minus, 0 no move.
        static void MoveWay(int a, char way, long pulse)
        {
            if (way == '1') MoveTo(a, pulse, false);
            else if (way == '2') MoveTo(a, Cur(a) + pulse, false);
            else if (way == '3') MoveTo(a, Cur(a) - pulse, false);
        }

        // A move takes 100 ms plus 1 ms per 10 pulses, so 0RA polling sees it moving, then idle.
        static void MoveTo(int a, long target, bool home)
        {
            Axis x = Ax[a];
            x.From = Cur(a);
            x.To = Math.Max(0, Math.Min(MaxPulse(a), target));
            x.T0 = Clock.ElapsedMilliseconds;
            x.Dur = 100 + (long)Math.Abs(x.To - x.From) / 10;
            x.Jog = 0;
            x.Moving = true;
            x.Homing = home;
            x.Homed &= !home;   // 0RH reports homing done only once it has finished
        }
    }
}
