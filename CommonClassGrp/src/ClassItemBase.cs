/*
 * Static, process-wide holders for the selected series item, two device string lists and a byte
 * flag, shared without locking.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonDB;

namespace CommonClassGrp
{
    public class ClassItemBase
    {
        public static ItemSeriesInfo itemSelInfo = new ItemSeriesInfo();
        public static List<string> lstDevFtInfo = new List<string>();
        public static List<string> lstDevSelBhInfo = new List<string>();
        public static Byte cmdsoftflag = 0;
        public ClassItemBase() { }
    }
}
