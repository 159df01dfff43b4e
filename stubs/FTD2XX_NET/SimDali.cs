// Stand-in for the DALI LED driver on the programmer's bus (see FTDI.cs, SimProgrammer.cs),
// written from the forward frames the project sends; not vendor code. One gear per programmer,
// its state in SimGear / SimDevice (persisted by SimState).
//   Address byte A: 2s / 2s+1 = short address s (arc level / command), 80+2g / 81+2g = group g,
//   FC / FD = gear without short address, FE / FF = broadcast; other odd bytes from A1 are special
//   commands: A3 DTR0, C3 DTR1, C5 DTR2, C1 enable device type, C7 write memory location.
//   Configuration commands act only when the same frame arrives twice in a row.
//   Commands: 00 off, 01 up, 02 down, 05 recall max, 06 recall min, 10-1F go to scene;
//   config 23 operating mode, 2A-2F max/min/failure/power-on level, fade time, fade rate,
//   40-4F scene, 60-6F / 70-7F add to / remove from group, 80 short address, 81 enable write
//   memory, 82 power-on delay; queries 91 present, 96 missing short address, 97 version
//   (EEPROM 65), 98/9C/9D DTR0/1/2, 9E operating mode, A0-A5 levels and fade, AB power-on
//   delay, B0-BF scenes, C0/C1 groups, C5 read memory location.
//   After C1 06: E3 (config) select dimming curve, EE query it.
//   After C1 64 (the maker's EEPROM access): D0/D2 (config) EEPROM[DTR1] := DTR2,
//   D1/D3 DTR2 := EEPROM[DTR1], D6 DTR2 := user ID byte EEPROM[1B0+DTR1],
//   D8 DTR2 := ESZ[DTR1], D9 (config) ESZ[DTR1] := DTR2.
//   Memory bank 50 (open while the operating mode is 88): location 0 = last location,
//   1 = 00, 2 = lock byte, location o >= 3 = EEPROM[o-3]. Reads and writes step DTR0.
//   Any other bank but 0 (the maker's feature banks, e.g. 33/34) opens the same way and keeps
//   its locations o >= 3 in its own memory (SimDevice.Bank), locations 0-2 as bank 50.
namespace FTD2XX_NET
{
    internal static class SimDali
    {
        /// <summary>Applies forward frame A B to the gear; returns its backward frame or null.</summary>
        public static byte? Forward(SimDevice d, byte a, byte b)
        {
            SimGear g = d.Gear;
            int frame = a << 8 | b;
            bool repeat = g.Pending == frame;
            int pendingDt = g.PendingDt;
            g.Pending = -1;
            g.PendingDt = -1;

            if ((a & 1) == 1 && a >= 0xA1 && a <= 0xFB)
                return Special(d, a, b);

            int dt = repeat ? pendingDt : g.Dt;
            g.Dt = -1;
            if (!Addressed(g, a))
                return null;
            if (!(b == 0x81 || b == 0xC5 || b == 0x98 || b == 0x9C || b == 0x9D))
                g.WriteEnable = false;

            if ((a & 1) == 0)
            {
                if (b != 0xFF)
                    g.Actual = b == 0 ? (byte)0 : Clamp(b, g);
                return null;
            }

            if (IsConfig(b, dt))
            {
                if (!repeat)
                {
                    g.Pending = frame;
                    g.PendingDt = dt;
                    return null;
                }
                Configure(d, b, dt);
                return null;
            }
            return Command(d, b, dt);
        }

        private static bool Addressed(SimGear g, byte a)
        {
            if (a >= 0xFE)
                return true;
            if (a >= 0xFC)
                return g.ShortAdr == 0xFF;
            if (a < 0x80)
                return (a >> 1) == g.ShortAdr;
            if (a < 0xA0)
                return (g.Groups & (1 << ((a >> 1) & 0x0F))) != 0;
            return false;
        }

        private static byte Clamp(byte level, SimGear g)
        {
            if (level < g.Min)
                return g.Min;
            if (level > g.Max)
                return g.Max;
            return level;
        }

        private static bool IsConfig(byte b, int dt)
        {
            if (dt == 6 && b == 0xE3)
                return true;
            if (dt == 100 && (b == 0xD0 || b == 0xD2 || b == 0xD9))
                return true;
            return (b >= 0x20 && b <= 0x82);
        }

        private static byte? Special(SimDevice d, byte a, byte b)
        {
            SimGear g = d.Gear;
            switch (a)
            {
                case 0xA3: g.Dtr0 = b; break;
                case 0xC3: g.Dtr1 = b; break;
                case 0xC5: g.Dtr2 = b; break;
                case 0xC1: g.Dt = b; break;
                case 0xC7: return WriteMemory(d, b);
            }
            return null;
        }

        private static void Configure(SimDevice d, byte b, int dt)
        {
            SimGear g = d.Gear;
            if (dt == 6 && b == 0xE3)
            {
                g.Curve = g.Dtr0;
                return;
            }
            if (dt == 100 && (b == 0xD0 || b == 0xD2))
            {
                d.Eeprom[g.Dtr1] = g.Dtr2;
                return;
            }
            if (dt == 100 && b == 0xD9)
            {
                d.Esz[g.Dtr1] = g.Dtr2;
                return;
            }
            if (b >= 0x40 && b <= 0x4F)
            {
                g.Scenes[b - 0x40] = g.Dtr0;
                return;
            }
            if (b >= 0x60 && b <= 0x6F)
            {
                g.Groups |= 1 << (b - 0x60);
                return;
            }
            if (b >= 0x70 && b <= 0x7F)
            {
                g.Groups &= ~(1 << (b - 0x70));
                return;
            }
            switch (b)
            {
                case 0x23: g.OpMode = g.Dtr0; break;
                case 0x2A: g.Max = g.Dtr0; break;
                case 0x2B: g.Min = g.Dtr0; break;
                case 0x2C: g.Failure = g.Dtr0; break;
                case 0x2D: g.PowerOn = g.Dtr0; break;
                case 0x2E: g.FadeTime = g.Dtr0; break;
                case 0x2F: g.FadeRate = g.Dtr0; break;
                case 0x80:
                    if (g.Dtr0 == 0xFF)
                        g.ShortAdr = 0xFF;
                    else if ((g.Dtr0 & 0x81) == 0x01)
                        g.ShortAdr = (byte)(g.Dtr0 >> 1);
                    break;
                case 0x81: g.WriteEnable = true; break;
                case 0x82: g.PowerOnDelay = g.Dtr0; break;
            }
        }

        private static byte? Command(SimDevice d, byte b, int dt)
        {
            SimGear g = d.Gear;
            if (dt == 6 && b == 0xEE)
                return g.Curve;
            if (dt == 100)
            {
                switch (b)
                {
                    case 0xD1:
                    case 0xD3: g.Dtr2 = d.Eeprom[g.Dtr1]; return null;
                    case 0xD6: g.Dtr2 = d.Eeprom[0x1B0 + g.Dtr1]; return null;
                    case 0xD8: g.Dtr2 = d.Esz[g.Dtr1]; return null;
                }
            }
            if (b >= 0x10 && b <= 0x1F)
            {
                if (g.Scenes[b - 0x10] != 0xFF)
                    g.Actual = g.Scenes[b - 0x10] == 0 ? (byte)0 : Clamp(g.Scenes[b - 0x10], g);
                return null;
            }
            if (b >= 0xB0 && b <= 0xBF)
                return g.Scenes[b - 0xB0];
            switch (b)
            {
                case 0x00: g.Actual = 0; return null;
                case 0x01: if (g.Actual > 0 && g.Actual < g.Max) g.Actual++; return null;
                case 0x02: if (g.Actual > g.Min) g.Actual--; return null;
                case 0x05: g.Actual = g.Max; return null;
                case 0x06: g.Actual = g.Min; return null;
                case 0x91: return 0xFF;
                case 0x96: return g.ShortAdr == 0xFF ? (byte?)0xFF : null;
                case 0x97: return d.Eeprom[65];
                case 0x98: return g.Dtr0;
                case 0x9C: return g.Dtr1;
                case 0x9D: return g.Dtr2;
                case 0x9E: return g.OpMode;
                case 0xA0: return g.Actual;
                case 0xA1: return g.Max;
                case 0xA2: return g.Min;
                case 0xA3: return g.PowerOn;
                case 0xA4: return g.Failure;
                case 0xA5: return (byte)(g.FadeTime << 4 | g.FadeRate & 0x0F);
                case 0xAB: return g.PowerOnDelay;
                case 0xC0: return (byte)(g.Groups & 0xFF);
                case 0xC1: return (byte)(g.Groups >> 8);
                case 0xC5: return ReadMemory(d);
            }
            return null;
        }

        private static bool BankOpen(SimDevice d)
        {
            return d.Gear.Dtr1 != 0 && d.Gear.OpMode == 0x88;
        }

        private static byte? ReadMemory(SimDevice d)
        {
            SimGear g = d.Gear;
            if (!BankOpen(d))
                return null;
            byte loc = g.Dtr0;
            if (g.Dtr0 < 0xFF)
                g.Dtr0++;
            if (loc == 0)
                return 0xFF;
            if (loc == 1)
                return 0x00;
            if (loc == 2)
                return g.Lock;
            if (g.Dtr1 != 0x50)
                return d.Bank(g.Dtr1)[loc];
            return d.Eeprom[loc - 3];
        }

        private static byte? WriteMemory(SimDevice d, byte v)
        {
            SimGear g = d.Gear;
            if (!BankOpen(d) || !g.WriteEnable)
                return null;
            byte loc = g.Dtr0;
            if (g.Dtr0 < 0xFF)
                g.Dtr0++;
            if (loc < 2)
                return null;
            if (loc == 2)
                g.Lock = v;
            else if (g.Dtr1 != 0x50)
                d.Bank(g.Dtr1)[loc] = v;
            else
                d.Eeprom[loc - 3] = v;
            return v;
        }
    }
}
