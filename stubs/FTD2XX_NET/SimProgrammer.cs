// Stand-in for the programmer box behind the FTDI USB chip (see FTDI.cs), written from the frames
// Communication.FTDIPRGWapper sends; not vendor code. Each Write carries frames
// 3A CMD ADR LEN DATA CS 0D 0A (CS = low byte of CMD+ADR+LEN+DATA). The box answers inside the
// Write by queueing an optional echo of the frame (FTDI_SIM_ECHO, see SimState.cs) and its reply
// 3A CMD+1 ADR LEN DATA CS 0D 0A, which Read then hands out.
//   21 [03]/[04]  mode: 3 = driver EEPROM, 4 = DALI; [02] ends a session. Answers 55.
//   F0 [x]        result shown on the box. Answers 55.
//   39 [00]       reset: page and offline page back to 0. Answers 55.
//   51 / F9 [p]   online / offline page select. Answers 55.
//   35 / 55 [n]   EEPROM mode: read n bytes at ADR (35) or page*256+ADR (55); answers the bytes.
//   37 / 57 DATA  EEPROM mode: write DATA at ADR (37) or page*256+ADR (57). Answers 55.
//   35 [A B]      DALI mode: forward frame A B, answers the gear's backward frame (LEN 0 if none).
//   37 [A B]      DALI mode: forward frame A B, answers 55.
// Frames with a wrong checksum or an unknown command get no answer.
using System;
using System.Collections.Generic;

namespace FTD2XX_NET
{
    internal class SimProgrammer
    {
        private readonly string serial;
        private readonly List<byte> rx = new List<byte>();

        public SimProgrammer(string serial)
        {
            this.serial = serial;
        }

        public string ComPortName()
        {
            SimDevice d = SimState.Load().Find(serial);
            return d == null ? "" : d.Com;
        }

        public void ClearQueue()
        {
            lock (rx)
                rx.Clear();
        }

        public int Available
        {
            get
            {
                lock (rx)
                    return rx.Count;
            }
        }

        public int Take(byte[] buffer, int max)
        {
            lock (rx)
            {
                int n = Math.Min(max, rx.Count);
                rx.CopyTo(0, buffer, 0, n);
                rx.RemoveRange(0, n);
                return n;
            }
        }

        /// <summary>Handles every complete frame in data and queues echo and reply.</summary>
        public void Receive(byte[] data)
        {
            int i = 0;
            while (i + 4 <= data.Length)
            {
                if (data[i] != 0x3A)
                {
                    i++;
                    continue;
                }
                int len = data[i + 3];
                int total = len + 7;
                if (i + total > data.Length)
                    break;
                byte[] frame = new byte[total];
                Array.Copy(data, i, frame, 0, total);
                i += total;
                HandleFrame(frame);
            }
        }

        private void HandleFrame(byte[] frame)
        {
            int len = frame[3];
            byte cs = 0;
            for (int j = 1; j < len + 4; j++)
                cs += frame[j];
            if (cs != frame[len + 4] || frame[len + 5] != 0x0D || frame[len + 6] != 0x0A)
                return;
            byte cmd = frame[1];
            byte adr = frame[2];
            byte[] payload = new byte[len];
            Array.Copy(frame, 4, payload, 0, len);

            byte[] reply = null;
            bool echo = false;
            SimState.Update(s =>
            {
                SimDevice d = s.Find(serial);
                if (d == null)
                    return;
                echo = SimState.EchoOn(d);
                reply = Answer(d, cmd, adr, payload);
            });

            lock (rx)
            {
                if (echo)
                    rx.AddRange(frame);
                if (reply != null)
                    rx.AddRange(reply);
            }
        }

        private static byte[] Answer(SimDevice d, byte cmd, byte adr, byte[] payload)
        {
            byte p0 = payload.Length > 0 ? payload[0] : (byte)0;
            switch (cmd)
            {
                case 0x21:
                    if (p0 == 3 || p0 == 4)
                        d.Mode = p0;
                    return Frame(cmd, adr, 0x55);
                case 0xF0:
                    return Frame(cmd, adr, 0x55);
                case 0x39:
                    d.Page = 0;
                    d.OffPage = 0;
                    return Frame(cmd, adr, 0x55);
                case 0x51:
                    d.Page = p0;
                    return Frame(cmd, adr, 0x55);
                case 0xF9:
                    d.OffPage = p0;
                    return Frame(cmd, adr, 0x55);
                case 0x35:
                case 0x55:
                    if (cmd == 0x35 && d.Mode == 4)
                    {
                        if (payload.Length != 2)
                            return null;
                        byte? back = SimDali.Forward(d, payload[0], payload[1]);
                        return back.HasValue ? Frame(cmd, adr, back.Value) : Frame(cmd, adr);
                    }
                    else
                    {
                        int start = (cmd == 0x55 ? d.Page * 256 : 0) + adr;
                        if (start + p0 > d.Eeprom.Length)
                            return Frame(cmd, adr, 0xFF);
                        byte[] data = new byte[p0];
                        Array.Copy(d.Eeprom, start, data, 0, p0);
                        return Frame(cmd, adr, data);
                    }
                case 0x37:
                case 0x57:
                    if (cmd == 0x37 && d.Mode == 4)
                    {
                        if (payload.Length != 2)
                            return null;
                        SimDali.Forward(d, payload[0], payload[1]);
                        return Frame(cmd, adr, 0x55);
                    }
                    else
                    {
                        int start = (cmd == 0x57 ? d.Page * 256 : 0) + adr;
                        if (start + payload.Length > d.Eeprom.Length)
                            return Frame(cmd, adr, 0xFF);
                        Array.Copy(payload, 0, d.Eeprom, start, payload.Length);
                        return Frame(cmd, adr, 0x55);
                    }
                default:
                    return null;
            }
        }

        private static byte[] Frame(byte cmd, byte adr, params byte[] data)
        {
            byte[] f = new byte[data.Length + 7];
            f[0] = 0x3A;
            f[1] = (byte)(cmd + 1);
            f[2] = adr;
            f[3] = (byte)data.Length;
            Array.Copy(data, 0, f, 4, data.Length);
            byte cs = 0;
            for (int j = 1; j < data.Length + 4; j++)
                cs += f[j];
            f[data.Length + 4] = cs;
            f[data.Length + 5] = 0x0D;
            f[data.Length + 6] = 0x0A;
            return f;
        }
    }
}
