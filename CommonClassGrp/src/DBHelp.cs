/*
 * Static helpers that read a driver and model database through CommonDBDao.GetDataTable and turn
 * rows into lists, ref outputs or ItemSeriesInfo objects. Text values go into the SQL through
 * SqlText. GetSeriesUIFrontView and GetSeriesUISuffixView build the series and model pick lists
 * for an interface mode. GetModelINFO works from a hex string back to a series and model name.
 * GetModelEEPInfo goes the other way, from the two names to flag and value strings. GetSeriesInfo
 * gathers every driver, model, channel, function and OTP value for one series and model, and
 * GetMulCHInfo derives a per-channel copy from that result. All methods share the static comdb
 * field, and GetSeriesInfo also writes two GlobalClass values.
 */
using System;
using System.Collections.Generic;
using CommonDB;
using System.Windows.Forms;
using System.Data;

namespace CommonClassGrp
{
    /// <summary>
    /// 该类是系列数据库的处理
    /// </summary>
    public class DBHelp   
    {
        #region 通过系列数据获取系列的相关数据
        /// <summary>
        /// Shared by every method. Most methods put a new CommonDBDao here before querying, but
        /// GetSeriesUISuffixView and GetTableFuncation use whatever instance the field holds at
        /// that moment. The initializer makes sure that instance exists even before any other call.
        /// </summary>
        private static CommonDBDao comdb = new CommonDBDao();
        /// <summary>
        ///根据不同的芯片模式区分出不同前缀的相关的前缀是的名字并返回系列的集合
        /// </summary>
        /// <param name="updtidf">获取WIFI125或者是DVP702的芯片信息的集合</param>
        /// <returns>满足条件的系列的集合</returns>
        public static List<string> GetSeriesUIFrontView(int updtidf)
        {
            // A fresh instance replaces the shared one, so later calls to GetSeriesUISuffixView or
            // GetTableFuncation use this instance.
            comdb = new CommonDBDao();            
            List<string> lstFtname = new List<string>();
            // Only enabled drivers are read, sorted by ID, and that sort decides the order of the
            // returned names.
            string strsql = "select *from InventDriver where ENABLE='1'order by ID";
            DataTable dt = comdb.GetDataTable(strsql);
            // With no enabled rows the empty list is returned, and the caller gets no series
            // names.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    bool bfalg = false;
                    // Nothing in this method catches errors, so a null or non-numeric INTERFACECFG
                    // cell throws to the caller.
                    int intfcfg = Convert.ToInt16(dt.Rows[i]["INTERFACECFG"]);
                    if (updtidf == 0)//OLD.FTD
                    {
                        // INTERFACECFG is a bit mask: bit 0 for mode 0, bit 1 for mode 1, bit 2
                        // for mode 2, bit 3 for mode 3. A series may carry several bits, e.g. 5
                        // lists it for modes 0 and 2. Any other mode value matches nothing and
                        // returns an empty list.
                        if ((intfcfg & 1) == 1)
                        {
                            bfalg = true;
                        }                      
                    }
                    else if (updtidf == 1)//new
                    {
                        // Mode 1 tests bit 1 (value 2). For example, INTERFACECFG 6 is listed for
                        // modes 1 and 2 but not for 0.
                        if ((intfcfg & 2) == 2)
                        {
                            bfalg = true;
                        }                    
                    }
                    else if (updtidf == 2)//mul
                    {
                        // Mode 2 tests bit 2 (value 4), so 4, 5, 6, 7 and 12 all match.
                        if ((intfcfg & 4) == 4)
                        {
                            bfalg = true;
                        }                     
                    }
                    else if (updtidf == 3)//OLD.NFC
                    {
                        // Mode 3 tests bit 3 (value 8), for example 9 matches modes 0 and 3.
                        if ((intfcfg & 8) == 8)
                        {
                            bfalg = true;
                        }                    
                    }

                    // A row whose bit for the requested mode is clear is skipped without reading
                    // its series name.
                    if (bfalg)
                    {
                        string sFtname = dt.Rows[i]["SERIESNAME"].ToString();
                        // Several rows may share a series name; only the first occurrence is kept,
                        // so the list keeps table ID order without duplicates.
                        if (!lstFtname.Contains(sFtname))
                        {
                            lstFtname.Add(sFtname);
                        }
                    }
                }
            }
            return lstFtname;
        }

        /// <summary>
        /// 根据系列的名字和下拉框的名子进行筛选出相应的集合列表
        /// </summary>
        /// <param name="sFrontName">系列的名称</param>
        /// <returns>系列和下拉框的集合列表</returns>
        public static List<string> GetSeriesUISuffixView(string sFrontName, int updtidf)
        {
            // The list is created before the try block, so it can be returned even when the query
            // fails.
            List<string> lstSxname = new List<string>();
            // The empty catch swallows every failure, including a failure of the shared comdb
            // instance.
            try
            {
                //不同的下拉集合方式可能有所区别,
                //按照名字将ENBLE的模型的名字添加到集合当中去                         
                string strsql = string.Format("select *from InventModel where ENABLE='1'and SERIESNAME='{0}'", SqlText(sFrontName));
                // No new CommonDBDao is created here; the query uses the instance left in the
                // shared field.
                DataTable dt = comdb.GetDataTable(strsql);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        string sFtname = dt.Rows[i]["SUFFIX_NAME"].ToString();
                        // Duplicate model names are dropped so the list keeps first-seen order;
                        // any query error yields the names gathered so far, possibly an empty
                        // list.
                        if (!lstSxname.Contains(sFtname))
                        {
                            lstSxname.Add(sFtname);
                        }
                    }
                }
            }
            catch 
            { }
            return lstSxname;
        }
       
        /// <summary>
        /// 获得模式的EEPROM的信
        /// </summary>
        public static void GetModelEEPInfo(string sSeriesstr, ref string smodelstr, ref string seriesflag, ref string smodelflag, ref string spowervalue, ref string smodelvalue)
        {
            // The join in the query ties a model row to its driver row through SERIESNAME, so one
            // query brings back both sides.
            comdb = new CommonDBDao();
            // Both names are escaped by SqlText. A model row only matches when its series also
            // exists in InventDriver.
            string sql = "select * from InventModel,InventDriver where InventDriver.SERIESNAME='" + SqlText(sSeriesstr) + "'and InventModel.SERIESNAME=InventDriver.SERIESNAME and InventModel.SUFFIX_NAME='" + SqlText(smodelstr) + "'";
            // Errors from this query and from the conversions below are not caught here.
            DataTable dt = comdb.GetDataTable(sql);
            // Only the first joined row is used when several match.
            if (dt.Rows.Count > 0)
            {
                //驱动参数设置
                smodelvalue = Convert.ToString(Convert.ToInt32(dt.Rows[0]["CURRENT_VALUE"]));
                // The numbers pass through Int32 so stored text or decimals become plain integer
                // strings; a non-numeric value throws to the caller.
                spowervalue = Convert.ToString(Convert.ToInt32(dt.Rows[0]["DEVPOWER"]));
                //系列及模式
                seriesflag = Convert.ToString(Convert.ToInt32(dt.Rows[0]["SERIESFLAG"].ToString(), 16), 16).ToUpper();
                // Both flags are parsed as hex and written back without a leading zero. For
                // example, "0A" becomes "A" and "08" becomes "8", whereas GetModelINFO pads its
                // flags to two digits.
                smodelflag = Convert.ToString(Convert.ToInt32(dt.Rows[0]["SUFFIX_IDENTIFY"].ToString(), 16), 16).ToUpper();
            }
            else
            {
                // On no match the ref outputs are left unchanged and only a message box is shown.
                MessageBox.Show("Data id null");
            }
        }

        /// <summary>
        /// 根据EEP去寻找系列的信息
        /// </summary>
        public static void GetModelINFO(int protocolidf,string seeplinfo, ref string sSeriesstr, ref string smodelstr)
        {
            // An exception anywhere below, such as an input too short to index, sends control to
            // the catch block, which clears both names.
            try
            {
                // The model name is cleared first, so a series match without a model match leaves
                // an empty model name.
                smodelstr = "";
                // Indexes 0 to 4 are read unconditionally and index 5 only when present. An input
                // shorter than five bytes therefore throws and ends in the catch block.
                byte[] sTemp = ClassFuncation.GetHexStringBytes(seeplinfo);
                //判断字节0是否为255,
                byte uSuffixflg = sTemp[0];
                // The low three bits of byte 1 carry the high part of the drive current and the
                // upper five bits carry the series flag. Example: bytes 0x?? 0x0A 0x2C give flag
                // 0x08 and current 2*256+44 = 556.
                byte uSeriesflg = (byte)(sTemp[1] & 0xF8);
                int DriverCur = ((sTemp[1] & 0x07) * 256) + (sTemp[2]);
                //判断是否使用位扩展
                if ((sTemp[1] & 0xF0) == 0xF0)
                {
                    // The series flag moves to byte 5 only when the input holds at least six bytes;
                    // with five bytes the masked flag from byte 1 (0xF0) is kept.
                    if (sTemp.Length > 5)
                    {
                        //赋值扩展
                        uSeriesflg = sTemp[5];
                    }
                    // In the extended form, bit 0 of byte 1 is the high bit of a 9-bit value and
                    // bits 1–2 are a power-of-ten exponent. Example: byte 1 = 0xF5 and byte 2 =
                    // 0x2C give iCur = 256+44 = 300 and iBei = (0x04)>>1 = 2, so DriverCur =
                    // 300*100 = 30000.
                    int iCur = ((sTemp[1] & 0x01) * 256) + (sTemp[2]);
                    int iBei = (sTemp[1] & 0x06) >> 1;
                    DriverCur = (int)(iCur * Math.Pow(10, iBei));
                }
                // Bytes 3-4 form a big-endian current value that selects the model row below, e.g.
                // 0x01 0xF4 gives 500.
                int iAppcurrent = (sTemp[3] * 256 + sTemp[4]);
                //0:66971,其余0
                if (uSuffixflg == 255 && uSeriesflg == 0 && DriverCur == 60)
                {
                    // One fixed combination is remapped before lookup: suffix byte 255 with series
                    // flag 0 and current 60 becomes series flag 96 ("60") and model flag 4 ("04").
                    uSeriesflg = 96;
                    uSuffixflg = 4;
                }
                else if (uSuffixflg == 255)
                {
                    // Any other suffix byte of 255 is read as model flag 0.
                    uSuffixflg = 0;
                }
                // The current is matched against DEVPOWER as decimal text. For example, 556
                // matches only the stored text "556".
                string sPowervalue = DriverCur.ToString();
                // Both flags are written as two upper-case hex digits so they match the text
                // stored in the table, e.g. 96 becomes "60" and 4 becomes "04".
                string sseriesflag = Convert.ToString(uSeriesflg, 16).PadLeft(2, '0').ToUpper();
                string smodelflag = Convert.ToString(uSuffixflg, 16).PadLeft(2, '0').ToUpper();
                //获取system表的数据
                comdb = new CommonDBDao();
                //功率相等的，但是系列和模式的标志分别判断
                string strsql = string.Format("select * from InventDriver where DEVPOWER='{0}' and SERIESFLAG='{1}' and SUFFIX_IDENTIFY='{2}' and ENABLE='1'", sPowervalue, sseriesflag, smodelflag);
                // Power plus both hex flags select enabled driver rows. The values come from
                // numbers, so they are inserted without SqlText.
                DataTable dt = comdb.GetDataTable(strsql);
                // When no driver row matches, both names are cleared in the else branch.
                if (dt.Rows.Count > 0)
                {
                    //获取系列的名称,通过固件接口去进行区分
                    if (dt.Rows.Count > 1)
                    {
                        //表示有两条以上的数据包含前缀的数据,需要反过来判断固件接口
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // With several candidate rows, each row whose INTERFACECFG bit matches
                            // protocolidf overwrites the name, so the last matching row wins. If
                            // none match, sSeriesstr keeps the value the caller passed in.
                            bool bfalg = false;
                            // The bit tests mirror GetSeriesUIFrontView: protocolidf 0 to 3 test
                            // bits 0 to 3, and any other value matches no row.
                            int intfcfg = Convert.ToInt16(dt.Rows[i]["INTERFACECFG"]);
                            if (protocolidf == 0)//OLD.FTD
                            {
                                if ((intfcfg & 1) == 1)
                                {
                                    bfalg = true;
                                }
                            }
                            else if (protocolidf == 1)//new
                            {
                                if ((intfcfg & 2) == 2)
                                {
                                    bfalg = true;
                                }
                            }
                            else if (protocolidf == 2)//mul
                            {
                                if ((intfcfg & 4) == 4)
                                {
                                    bfalg = true;
                                }
                            }
                            else if (protocolidf == 3)//OLD.NFC
                            {
                                if ((intfcfg & 8) == 8)
                                {
                                    bfalg = true;
                                }
                            }

                            if (bfalg)
                            {
                                //当时满足固件接口的时候赋值给系列的名称
                                sSeriesstr = dt.Rows[i]["SERIESNAME"].ToString();
                            }
                        }
                    }
                    else
                    {
                        // With exactly one candidate row, its name is taken without checking the
                        // interface bits.
                        sSeriesstr = dt.Rows[0]["SERIESNAME"].ToString();
                    }
                    //表示获取到系列名称，根据系列的名称去获取相应的模式
                    strsql = string.Format("select * from InventModel where SERIESNAME='{0}' and CURRENT_VALUE='{1}' and ENABLE='1'", SqlText(sSeriesstr), iAppcurrent);
                    // The model is chosen by series name and by the current from bytes 3–4,
                    // compared as decimal text, among enabled models only.
                    dt = comdb.GetDataTable(strsql);
                    // Only the first matching model is used. With no match, smodelstr stays empty
                    // from the start of the method while the series name is kept.
                    if (dt.Rows.Count > 0)
                    {
                        //表示找到了相应的EEP的相关的模式的名称
                        smodelstr = dt.Rows[0]["SUFFIX_NAME"].ToString();
                    }
                }
                else
                {
                    // Both outputs are cleared, so callers can test for an empty series name to
                    // detect that nothing was found.
                    sSeriesstr = "";
                    smodelstr = "";
                }
            }
            catch
            {
                // Clearing both here also covers a short or malformed hex input and any database
                // error.
                sSeriesstr = "";
                smodelstr = "";
            }
        }

        /// <summary>
        /// 计算芯片的最大数
        /// </summary>
        /// <param name="seriesname">系列的名称</param>
        public static int GetNFCChipspace(string seriesname)
        {
            //芯片的总大小
            int Nfcchipspace = 2048;
            comdb = new CommonDBDao();
            // Only enabled rows are considered. An unknown or disabled series returns the 2048
            // default.
            string strsql = string.Format("select *from InventDriver where ENABLE='1' and  SERIESNAME= '{0}'", SqlText(seriesname));
            DataTable dt = comdb.GetDataTable(strsql);
            if (dt.Rows.Count > 0)
            {
                // The table value replaces the 2048 default only when an enabled row exists; an
                // empty column value throws here.
                Nfcchipspace = Convert.ToInt16(dt.Rows[0]["NFCCHIPSPACE"]);
            }
            // The value passes through Int16, so a stored value above 32767 throws rather than
            // being returned.
            return Nfcchipspace;
        }
        #endregion

        #region 数据库的数据统一加载进程序
        /// <summary>
        /// 通过系列名称，和模式的名字去加载整个系列的单个模式的相关的信息
        /// 主要包含一下几个信息：
        /// 1系列的名字；
        /// 2系列的功率；
        /// 3系列的主副和系列的标志；
        /// 4,调光芯片的类型；
        /// 5,系列是否支持定时器调光；
        /// 6,定时器调光的PWM的值
        /// 7，调光芯片的类型；
        /// 8，系列是否支持10V路转输出
        /// 9，微调调光的CPU类型
        /// 10，功能信息是否包含其它功能未设置,
        /// 11，全局关断标志的选项
        /// 12，芯片是否需要进行输出补偿
        /// 13，检测芯片的温度检测
        /// 14，该系列是否支持OLC
        /// 15，该产品是否支持继电器
        /// 16,这是模式的具体的相关的参数
        /// 17,这是输出电流
        /// 18,微调的百分比
        /// 19，上波动百分比
        /// 20，下波动百分比
        /// 21，偏移百分比
        /// 22，临界偏移百分比
        /// 23，输出保护百分比
        /// 24，下波动预百分比
        /// 25，全局关断标志
        /// 26，限流百分比
        /// 27，功能信息
        /// 28，lee多档比例微调
        /// 29，最大输出电压
        /// </summary>
        public static ItemSeriesInfo GetSeriesInfo(string sFtNametmp, string sSxNametmp, int updtflag)
        {
            //初始化成员变量
            ItemSeriesInfo SeriesInfotmp = new ItemSeriesInfo();
            // Every failure in the block is caught and rethrown with context, so callers see a
            // single Exception type.
            try
            {
                // An empty series or model name returns a default object without touching the
                // database.
                if (sFtNametmp == "" || sSxNametmp == "")
                {
                    return SeriesInfotmp;
                }
                comdb = new CommonDBDao();
                // The driver row is looked up only among enabled rows; the model query further
                // down runs even when this lookup finds nothing.
                string  strsql = string.Format("select *from InventDriver where ENABLE='1' and  SERIESNAME= '{0}'", SqlText(sFtNametmp));
                DataTable dttmp = comdb.GetDataTable(strsql);
                // When no enabled driver row exists, all series fields keep ItemSeriesInfo's
                // initial values, including SSeriesName and UMulCount.
                if (dttmp.Rows.Count > 0)
                {
                    //1.系列名称
                    SeriesInfotmp.SSeriesName = sFtNametmp;
                    //2.系列的过流功率
                    SeriesInfotmp.USeriesPower = Convert.ToInt16(dttmp.Rows[0]["DEVPOWER"]);
                    // The input power maximum starts as the series power and is replaced only when
                    // the optional column exists and is not empty, so older databases without the
                    // column still load.
                    SeriesInfotmp.UInputPowerMax = SeriesInfotmp.USeriesPower;
                    if (dttmp.Columns.Contains("InputPowerMax"))
                    {
                        string sstrtmp = dttmp.Rows[0]["InputPowerMax"].ToString();
                        if (sstrtmp != "")
                        {
                            SeriesInfotmp.UInputPowerMax = Convert.ToInt16(sstrtmp);
                        }
                    }
                    // OutPowerDefault and InPowerDefault are optional columns. When a column is
                    // missing or its cell is empty, the field keeps its initial value.
                    if (dttmp.Columns.Contains("OutPowerDefault"))
                    {
                        string sstrtmp = dttmp.Rows[0]["OutPowerDefault"].ToString();
                        if (sstrtmp != "")
                        {
                            SeriesInfotmp.UOutPowerDefault = Convert.ToInt16(sstrtmp);
                        }
                    }
                    if (dttmp.Columns.Contains("InPowerDefault"))
                    {
                        string sstrtmp = dttmp.Rows[0]["InPowerDefault"].ToString();
                        if (sstrtmp != "")
                        {
                            SeriesInfotmp.UInPowerDefault = Convert.ToInt16(sstrtmp);
                        }
                    }
                    //3.系列的标志和模式标志
                    SeriesInfotmp.USeriesFlag = (byte)Convert.ToInt16(dttmp.Rows[0]["SERIESFLAG"].ToString(), 16);
                    // Both flag columns are parsed as hex text and stored as bytes. For example,
                    // "60" becomes 96 and "04" becomes 4.
                    SeriesInfotmp.USuffixIdf = (byte)Convert.ToInt16(dttmp.Rows[0]["SUFFIX_IDENTIFY"].ToString(), 16);
                    // PRODUCTIDF is checked later. Only product id 3 loads the no-load and
                    // capacitor voltage limits from the model row.
                    SeriesInfotmp.UProductIdf = Convert.ToInt16(dttmp.Rows[0]["PRODUCTIDF"]);
                    //情况二禁用调光的相关的变量
                    int intNoen = Convert.ToInt16(dttmp.Rows[0]["TIMERDIMEN"]);
                    // Any non-zero TIMERDIMEN counts as enabled; only 0 disables timer dimming.
                    if (intNoen == 0)
                    {
                        SeriesInfotmp.BTimerDimEn = false;
                    }
                    else
                    {
                        SeriesInfotmp.BTimerDimEn = true;
                    }
                    //将调光的配置值的存储到全局变量当中去
                    GlobalClass.TimerEnZero = SeriesInfotmp.BTimerDimEn;
                    //当时用定时器微调的时候定时器微调的最小值
                    SeriesInfotmp.UTimerDimMin = Convert.ToInt16(dttmp.Rows[0]["TIMERDIMMIN"]);
                    // Both GlobalClass values are written as soon as the driver row is read. They
                    // stay changed even if a later step throws.
                    GlobalClass.TimerMindim = SeriesInfotmp.UTimerDimMin;
                    //情况三判断是否是调光的芯片
                    intNoen = Convert.ToInt16(dttmp.Rows[0]["INTOTPCHIP"]);
                    // As with TIMERDIMEN, any non-zero INTOTPCHIP sets the flag.
                    if (intNoen == 0)
                    {
                        //表示不含有内部的开关控制OTP
                        SeriesInfotmp.BIntOtpChip = false;
                    }
                    else
                    {
                        SeriesInfotmp.BIntOtpChip = true;
                    }
                    //情况四,获取内部的OTP的配置文件
                    SeriesInfotmp.UIntOtpcfgFlag = Convert.ToByte(dttmp.Rows[0]["INTOTPCFG"]);
                    //情况五:获取模块的CPU芯片
                    SeriesInfotmp.SCPUCHIP = dttmp.Rows[0]["CPUCHIP"].ToString();
                    //情况六:查检是否可微调
                    intNoen = Convert.ToInt16(dttmp.Rows[0]["TENDIMUI"]);
                    // Any non-zero TENDIMUI sets BTenDimUI.
                    if (intNoen == 0)
                    {
                        SeriesInfotmp.BTenDimUI = false;
                    }
                    else
                    {
                        SeriesInfotmp.BTenDimUI = true;
                    }
                    //是否设置了其它功能的标志
                    intNoen = Convert.ToInt16(dttmp.Rows[0]["CONTRAINOTHER"]);
                    // Any non-zero CONTRAINOTHER sets BContainOther.
                    if (intNoen == 0)
                    {
                        SeriesInfotmp.BContainOther = false;
                    }
                    else
                    {
                        SeriesInfotmp.BContainOther = true;
                    }
                    // UOtpSet is reused at the end of this method as the key for the OTPSetting
                    // lookup.
                    SeriesInfotmp.UOtpSet = Convert.ToInt16(dttmp.Rows[0]["OTPSET"]);
                    SeriesInfotmp.UExtOtpCFG = Convert.ToInt16(dttmp.Rows[0]["EXTOTPCFG"]);
                    SeriesInfotmp.UExtOLCIdf = Convert.ToInt16(dttmp.Rows[0]["EXTOLCIDF"]);
                    //四线菜单
                    SeriesInfotmp.UInterfaceCfg = Convert.ToInt16(dttmp.Rows[0]["INTERFACECFG"]);
                    // MULCOUNT decides the channel handling. A value of 1 is resolved here, and a
                    // value above 1 is resolved after the model row is read.
                    SeriesInfotmp.UMulCount = Convert.ToInt16(dttmp.Rows[0]["MULCOUNT"]);
                    // A single-channel series uses channel 1 with the full series power;
                    // multi-channel series get their channel power from ChannelPara further down.
                    if (SeriesInfotmp.UMulCount == 1)
                    {
                        SeriesInfotmp.UCurrentCH = 1;
                        SeriesInfotmp.UCHPower = SeriesInfotmp.USeriesPower;
                    }
                    //Ek0的芯片的相关的
                    string sstr = dttmp.Rows[0]["NFCCHIPSPACE"].ToString();
                    // An empty NFCCHIPSPACE cell leaves UNFCChipspace at its initial value, and
                    // that value is the one halved when StartNFCAdr is missing.
                    if (sstr != "")
                    {
                        SeriesInfotmp.UNFCChipspace = Convert.ToInt16(sstr);
                    }
                    // When the start address column is missing, the start defaults to half the
                    // chip space, e.g. 2048 gives 1024. When the column exists but is empty, the
                    // start stays at its default.
                    if (dttmp.Columns.Contains("StartNFCAdr"))
                    {
                        // The start address comes from its own column when it is present, so it
                        // does not depend on the chip space.
                        sstr = dttmp.Rows[0]["StartNFCAdr"].ToString();
                        if (sstr != "")
                        {
                            SeriesInfotmp.UNFCChipSatAdr = Convert.ToInt16(sstr);
                        }
                    }
                    else
                    {
                        SeriesInfotmp.UNFCChipSatAdr = SeriesInfotmp.UNFCChipspace / 2;
                    }
                    //输出电流校准的参数
                    if (dttmp.Columns.Contains("AUXCURPLOT"))
                    {
                        sstr = dttmp.Rows[0]["AUXCURPLOT"].ToString();
                        if (sstr != "")
                        {
                            SeriesInfotmp.UAUXCurPlot = Convert.ToInt16(sstr);
                        }
                    }
                    else
                    {
                        // A missing AUXCURPLOT column sets 0, while an empty cell leaves the
                        // initial value.
                        SeriesInfotmp.UAUXCurPlot = 0;
                    }

                    //2B产线是否支持待机
                    if (dttmp.Columns.Contains("ISOFFLINE"))
                    {
                        // ISOFFLINE is true only for the value 1. An empty cell or any other
                        // number gives false, and a missing column leaves the initial value.
                        sstr = dttmp.Rows[0]["ISOFFLINE"].ToString();
                        if (sstr != "")
                        {
                            if (Convert.ToInt16(sstr) == 1)
                            {
                                SeriesInfotmp.BOfflineFlag = true;
                            }
                            else
                            {
                                SeriesInfotmp.BOfflineFlag = false;
                            }
                        }
                        else
                        {
                            SeriesInfotmp.BOfflineFlag = false;
                        }
                    }
                }
                //4.模式的相关的信息,有模式就一定要有系列
                comdb = new CommonDBDao();
                // Unlike the driver and pick-list queries, this one does not filter on ENABLE, so
                // a disabled model still loads.
                string sInventModel = "InventModel";
                strsql = string.Format("select *from {0} where SERIESNAME='{1}' and  SUFFIX_NAME= '{2}'", sInventModel, SqlText(sFtNametmp), SqlText(sSxNametmp));
                // The model query runs whether or not the driver row was found. With no model row,
                // all model fields keep their initial values.
                dttmp = comdb.GetDataTable(strsql);
                if (dttmp.Rows.Count > 0)
                {                
                    //驱动电流                    
                    SeriesInfotmp.UModelCurInfo = Convert.ToInt16(dttmp.Rows[0]["CURRENT_VALUE"]);
                    SeriesInfotmp.UDriverCurA = Convert.ToDouble(dttmp.Rows[0]["MAXCURRENT"]);
                    //微调百分比
                    SeriesInfotmp.USmallPct = Convert.ToDouble(dttmp.Rows[0]["SMALLPCT"]);
                    //波动百分比
                    SeriesInfotmp.ULargePct = Convert.ToDouble(dttmp.Rows[0]["LARGEPCT"]);
                    //下降波动百分比
                    SeriesInfotmp.UDropPct = Convert.ToDouble(dttmp.Rows[0]["DROPPCT"]);
                    //偏移
                    SeriesInfotmp.UOffsetPct = Convert.ToDouble(dttmp.Rows[0]["OFFSETPCT"]);
                    //临界偏移
                    SeriesInfotmp.UNearyPct = Convert.ToDouble(dttmp.Rows[0]["NEARYPCT"]);
                    //过温保护
                    SeriesInfotmp.UInfectPct = Convert.ToDouble(dttmp.Rows[0]["INFECTPCT"]);
                    //下降波动的过温保护,
                    SeriesInfotmp.UDropInfectPct = Convert.ToDouble(dttmp.Rows[0]["DROPINFECT"]);
                    //调光信号的限流
                    SeriesInfotmp.ULimitCurPct = Convert.ToInt32(dttmp.Rows[0]["LIMITCURPCT"]);
                    //最大输出电压
                    SeriesInfotmp.UMaxVoltage = Convert.ToDouble(dttmp.Rows[0]["MAXVOLTAGE"]);
                    //微调多档调光比例
                    SeriesInfotmp.UDefaultCur = Convert.ToDouble(dttmp.Rows[0]["DEFAULTCUR"]);

                    //电量转移的限流电流,
                    if (dttmp.Columns.Contains("PowerTransferMaxCurA"))
                    {
                        // Both power-transfer columns are optional. When the column is missing the
                        // field keeps its initial value, and when the cell is empty the field is
                        // set to 0.
                        if (dttmp.Rows[0]["PowerTransferMaxCurA"].ToString() != "")
                        {
                            SeriesInfotmp.UPowerTransferMaxCurA = Convert.ToDouble(dttmp.Rows[0]["PowerTransferMaxCurA"]);
                        }
                        else
                        {
                            SeriesInfotmp.UPowerTransferMaxCurA = 0;
                        }

                    }

                    //电量转移过流百分比,
                    if (dttmp.Columns.Contains("PowerTransferLargePct"))
                    {
                        if (dttmp.Rows[0]["PowerTransferLargePct"].ToString() != "")
                        {
                            SeriesInfotmp.UPowerTransferLargePct = Convert.ToDouble(dttmp.Rows[0]["PowerTransferLargePct"]);
                        }
                        else
                        {
                            SeriesInfotmp.UPowerTransferLargePct = 0;
                        }
                    }

                    //该产品是否支持调光,
                    if (SeriesInfotmp.UProductIdf == 3)
                    {
                        //无空载电压的上限,
                        if (dttmp.Rows[0]["NOLOADVOLMIN"].ToString() != "")
                        {
                            // The six voltage values are read only when UProductIdf is 3. Each
                            // empty cell keeps the initial value, and any non-empty cell must be
                            // numeric or the method throws.
                            SeriesInfotmp.UNoloadVolMin = Convert.ToInt32(dttmp.Rows[0]["NOLOADVOLMIN"]);
                        }
                        //无空载电压的上限,
                        if (dttmp.Rows[0]["NOLOADMAX"].ToString() != "")
                        {
                            SeriesInfotmp.UNoloadVolMax = Convert.ToInt32(dttmp.Rows[0]["NOLOADMAX"]);
                        }
                        //带电容的空架电压最小值的范围,
                        if (dttmp.Rows[0]["VOLCAPMIN"].ToString() != "")
                        {
                            SeriesInfotmp.UVolCapMin = Convert.ToInt32(dttmp.Rows[0]["VOLCAPMIN"]);
                        }
                        //带电容的空架电压最大值的范围,
                        if (dttmp.Rows[0]["VOLCAPMAX"].ToString() != "")
                        {
                            SeriesInfotmp.UVolCapMax = Convert.ToInt32(dttmp.Rows[0]["VOLCAPMAX"]);
                        }
                        if (dttmp.Rows[0]["NOLOADDEFAULT"].ToString() != "")
                        {
                            SeriesInfotmp.UNoloadVolDef = Convert.ToInt32(dttmp.Rows[0]["NOLOADDEFAULT"]);
                        }
                        if (dttmp.Rows[0]["VOLCAPDEFAULT"].ToString() != "")
                        {
                            SeriesInfotmp.UCapVolDef = Convert.ToInt32(dttmp.Rows[0]["VOLCAPDEFAULT"]);
                        }

                    }
                }

                //多路将通道对应的系列:强弱流进行修正,
                if (SeriesInfotmp.UMulCount > 1)
                {
                    // For multi-channel series, channel 1 is selected, and its CHPOWER from
                    // ChannelPara replaces the channel power. If there is no channel-1 row,
                    // UCHPower keeps its initial value while UCurrentCH is still set to 1.
                    comdb = new CommonDBDao();
                    //通道默认为1:输出限流系数为：0.5，占空比功率为：100w
                    strsql = string.Format("select *from ChannelPara where SERIESNAME= '{0}' and CHVALUE='{1}'", SqlText(SeriesInfotmp.SSeriesName), "1");
                    dttmp = comdb.GetDataTable(strsql);
                    if (dttmp.Rows.Count > 0)
                    {
                        SeriesInfotmp.UCHPower = Convert.ToInt32(dttmp.Rows[0]["CHPOWER"]);
                    }
                    SeriesInfotmp.UCurrentCH = 1;
                }
                // This instance must be in the shared field before GetTableFuncation runs, because
                // that helper queries through comdb without creating its own instance; the
                // OTPSetting query below uses it as well.
                comdb = new CommonDBDao();

                //LED功能的判断
                string sTable = "LEDFun";
                //支持的功能[string] 不支持的功能[string]
                List<string> lstfunction = new List<string>();
                List<string> lstnofunction = new List<string>();
                // Fresh lists are made before each table, so a table with no row for the series
                // gives empty lists.
                GetTableFuncation(sTable, sFtNametmp, ref lstfunction, ref lstnofunction);
                // The lists produced for LEDFun hold display names from
                // ClassDtyFuncation.dicFunctionsName, plus the "2002" entry that GetTableFuncation
                // adds.
                SeriesInfotmp.LstTenVauxFuntInfoCfg = lstfunction;
                SeriesInfotmp.LstTenVauxNOFuntInfoCfg = lstnofunction;

                //DALI功能的判断
                sTable = "DALILedFun";
                lstfunction = new List<string>();
                lstnofunction = new List<string>();
                GetTableFuncation(sTable, sFtNametmp, ref lstfunction, ref lstnofunction);
                SeriesInfotmp.LstDALIFuntInfoCfg = lstfunction;
                SeriesInfotmp.LstDALINOFuntInfoCfg = lstnofunction;

                //DMX功能的判断
                sTable = "DMXLEDFun";
                lstfunction = new List<string>();
                lstnofunction = new List<string>();
                GetTableFuncation(sTable, sFtNametmp, ref lstfunction, ref lstnofunction);
                SeriesInfotmp.LstDMXFuntInfoCfg = lstfunction;
                SeriesInfotmp.LstDMXNOFuntInfoCfg = lstnofunction;

                //多温度的选择，里面有一些外部的OTP的方式,
                strsql = string.Format("select *from OTPSetting where OTPSetting='{0}' ", SeriesInfotmp.UOtpSet.ToString());
                // The OTP row is found by the text of UOtpSet. Without a match, all six OTP fields
                // keep their initial values.
                dttmp = comdb.GetDataTable(strsql);
                if (dttmp.Rows.Count > 0)
                {
                    // The four temperature texts are converted through
                    // ClassFuncation.OTPConvertOhm, while the two derating values are read as
                    // Int16.
                    SeriesInfotmp.UExtOtpStartDet = ClassFuncation.OTPConvertOhm(dttmp.Rows[0]["ExtRecoryText"].ToString());
                    SeriesInfotmp.UExtOtpStopDet = ClassFuncation.OTPConvertOhm(dttmp.Rows[0]["ExtTriggerText"].ToString());
                    SeriesInfotmp.UExtOtpDetPct = Convert.ToInt16(dttmp.Rows[0]["ExtDeratedText"]);
                    SeriesInfotmp.UIntOtpRecOhm = ClassFuncation.OTPConvertOhm(dttmp.Rows[0]["IntRecoryText"].ToString());
                    SeriesInfotmp.UIntOtpTrigyOhm = ClassFuncation.OTPConvertOhm(dttmp.Rows[0]["IntTriggerText"].ToString());
                    SeriesInfotmp.UIntOtpDetPct = Convert.ToInt16(dttmp.Rows[0]["IntDeratedText"]);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the series and model names appended so the failing
                // entry can be found.
                throw new Exception("数据库获取系列的信息失败。位于DBHelp" + ex.ToString() + sFtNametmp + sSxNametmp);
            }
            // Reached only when nothing threw. The object may still be partly filled if the driver
            // or model row was missing.
            return SeriesInfotmp;
        }

        /// <summary>
        /// 获得功能表的，然后将支持的功能和不支持的功能进行分开集合
        /// </summary>
        /// <param name="stable">功能表名称,比如LEDFUN,DALILEDFUN</param>
        /// <param name="sseriesname">系列的名字</param>
        /// <param name="lstfunction">支持的功能返回集合</param>
        /// <param name="lstnofunction">不支持的功能返回集合</param>
        private static void GetTableFuncation(string stable, string sseriesname, ref List<string> lstfunction, ref List<string> lstnofunction)
        {
            // The table name is inserted as given without escaping, and only the series name
            // passes through SqlText. Both lists are built from the first row. For LEDFun, "2002"
            // is appended to the supported list unless the unsupported list contains it.
            string strsql = string.Format("select *from {0} where SERIESNAME='{1}' ", stable, SqlText(sseriesname));
            // This query runs on the shared comdb, so the caller must have set it; GetSeriesInfo
            // does this just before the first call.
            DataTable dttmp = comdb.GetDataTable(strsql);

            // New lists are made only when a row exists, which keeps the caller's lists untouched
            // otherwise.
            if (dttmp.Rows.Count > 0)
            {
                //支持的功能
                lstfunction = new List<string>();
                //不支持的功能
                lstnofunction = new List<string>();

                // An empty SUPPORTFUN cell leaves the supported list empty. For example, "A;B;"
                // splits into "A", "B" and "", and only dictionary keys are translated and added.
                if (dttmp.Rows[0]["SUPPORTFUN"].ToString() != "")
                {
                    string sSupport = dttmp.Rows[0]["SUPPORTFUN"].ToString();
                    //存在支持的功能
                    string[] sTemp = sSupport.Split(';');
                    for (int i = 0; i < sTemp.Length; i++)
                    {
                        // Codes are split on ';'; empty entries and codes not in the name
                        // dictionary are skipped.
                        if (sTemp[i] != "" && ClassDtyFuncation.dicFunctionsName.ContainsKey(sTemp[i]))
                        {
                            lstfunction.Add(ClassDtyFuncation.dicFunctionsName[sTemp[i]]);
                        }
                    }
                }

                //不支持的功能
                if (dttmp.Rows[0]["NOSUPPORTFUN"].ToString() != null)
                {
                    // The cell's ToString gives text in every case, so the emptiness check below
                    // decides whether anything is parsed.
                    string sNoSupport = dttmp.Rows[0]["NOSUPPORTFUN"].ToString();
                    if (sNoSupport != "")
                    {
                        string[] sTemp = sNoSupport.Split(';');
                        for (int i = 0; i < sTemp.Length; i++)
                        {
                            if (sTemp[i] != "" && ClassDtyFuncation.dicFunctionsName.ContainsKey(sTemp[i]))
                            {
                                // Unsupported entries are stored as translated names, so the
                                // LEDFun check for "2002" compares against names, not codes.
                                lstnofunction.Add(ClassDtyFuncation.dicFunctionsName[sTemp[i]]);
                            }
                        }
                    }
                }
                //表示是LED的功能时要进行判断2002时是否存在不支持的功能
                if (stable == "LEDFun" && (!lstnofunction.Contains("2002")))
                {
                    //表示当前支持几个功能的调光则自动添加2002的功能
                    lstfunction.Add("2002");
                }
            }
        }

        /// <summary>
        /// 获取多路增加的计算限流电流和输出功率的集合。
        /// </summary>
        public static ItemSeriesInfo GetMulCHInfo(ItemSeriesInfo currentItem, int CHvalue)
        {
            //初始化成员变量
            ItemSeriesInfo msinfo = new ItemSeriesInfo();
            //单路模块公共的单元：系列名称,系列前缀名称,系列后缀名称,系列的功率,模式的电流,系列的标志,模式的标志,基础版本的标志,下波动的过温保护，调光信号的限流百分比,定时器调光的开关,最小定时器调光的PWM值,数据库的CPU的类型,微调调光不检测待机,功能信息是否存在其它,OTP的设置模式,内部OTP检测的电阻值,内部OTP检测的恢复电阻值,内部OTP检测的PCT

            //系列名称,系列前缀名称,系列后缀名称,系列的功率,模式的电流,系列的标志,模式的标志,基础版本的标志，下波动的过温保护，调光信号的限流百分比
            msinfo.SSeriesName = currentItem.SSeriesName;
            // Series-wide fields are copied from currentItem. The function lists are the same List
            // objects, so changing one also changes the other. Fields not assigned in this method,
            // such as UMulCount and the NFC values, keep ItemSeriesInfo's initial values.
            msinfo.SPrefixName = currentItem.SPrefixName;
            msinfo.SSuffixName = currentItem.SSuffixName;
            msinfo.USeriesPower = currentItem.USeriesPower;
            msinfo.UModelCurInfo = currentItem.UModelCurInfo;
            msinfo.USeriesFlag = currentItem.USeriesFlag;
            msinfo.USuffixIdf = currentItem.USuffixIdf;
            msinfo.UProductIdf = currentItem.UProductIdf;
            msinfo.UDropInfectPct = currentItem.UDropInfectPct;
            msinfo.ULimitCurPct = currentItem.ULimitCurPct;
            //外部的配置文件的处理
            msinfo.BTimerDimEn = currentItem.BTimerDimEn;
            msinfo.UTimerDimMin = currentItem.UTimerDimMin;
            //内部OTP的开关播放的控制
            msinfo.BIntOtpChip = currentItem.BIntOtpChip;
            //获取CPU的类型
            msinfo.SCPUCHIP = currentItem.SCPUCHIP;
            //微调调光不端
            msinfo.BTenDimUI = currentItem.BTenDimUI;
            //判断是否存在其它的相关的配置文件的存在
            msinfo.BContainOther = currentItem.BContainOther;
            msinfo.UOtpSet = currentItem.UOtpSet;
            msinfo.UExtOtpCFG = currentItem.UExtOtpCFG;
            msinfo.UExtOtpStartDet = currentItem.UExtOtpStartDet;
            msinfo.UExtOtpStopDet = currentItem.UExtOtpStopDet;
            msinfo.UExtOtpDetPct = currentItem.UExtOtpDetPct;
            msinfo.UIntOtpRecOhm = currentItem.UIntOtpRecOhm;
            msinfo.UIntOtpTrigyOhm = currentItem.UIntOtpTrigyOhm;
            msinfo.UIntOtpDetPct = currentItem.UIntOtpDetPct;
            msinfo.UExtOLCIdf = currentItem.UExtOLCIdf;
            msinfo.UInterfaceCfg = currentItem.UInterfaceCfg;
            msinfo.LstTenVauxFuntInfoCfg = currentItem.LstTenVauxFuntInfoCfg;
            msinfo.LstTenVauxNOFuntInfoCfg = currentItem.LstTenVauxNOFuntInfoCfg;
            msinfo.LstDALIFuntInfoCfg = currentItem.LstDALIFuntInfoCfg;
            msinfo.LstDALINOFuntInfoCfg = currentItem.LstDALINOFuntInfoCfg;
            msinfo.LstDMXFuntInfoCfg = currentItem.LstDMXFuntInfoCfg;
            msinfo.LstDMXNOFuntInfoCfg = currentItem.LstDMXNOFuntInfoCfg;
            // This channel number is provisional: it is replaced by CHVALUE from the row, or by
            // currentItem.UCurrentCH when no row exists.
            msinfo.UCurrentCH = CHvalue;
            //多路的配置文件的相关的读取的获取，电流，百分比等的配额
            comdb = new CommonDBDao();
            // The channel is matched by its decimal text, together with the escaped series name.
            string strsql = string.Format("select *from ChannelPara where SERIESNAME= '{0}'and CHVALUE='{1}'", SqlText(currentItem.SSeriesName), CHvalue);
            DataTable dttmp = comdb.GetDataTable(strsql);
            // A missing channel row falls back to the single-mode limits of currentItem, including
            // its channel number and power.
            if (dttmp.Rows.Count > 0)
            {
                //驱动电流
                msinfo.UDriverCurA = Convert.ToDouble(dttmp.Rows[0]["MAXCURA"]);
                //微调百分比
                msinfo.USmallPct = Convert.ToDouble(dttmp.Rows[0]["SMALLPCT"]);
                //波动百分比
                msinfo.ULargePct = Convert.ToDouble(dttmp.Rows[0]["LARGEPCT"]);
                //下降波动百分比
                msinfo.UDropPct = Convert.ToDouble(dttmp.Rows[0]["DROPPCT"]);
                //偏移
                msinfo.UOffsetPct = Convert.ToDouble(dttmp.Rows[0]["OFFSETPCT"]);
                //临界偏移
                msinfo.UNearyPct = Convert.ToDouble(dttmp.Rows[0]["NEARYPCT"]);
                //过温保护
                msinfo.UInfectPct = Convert.ToDouble(dttmp.Rows[0]["INFECTPCT"]);
                //调光信号的限流
                msinfo.ULimitCurPct = Convert.ToInt32(dttmp.Rows[0]["LIMITCURPCT"]);
                //最大输出电压
                msinfo.UMaxVoltage = Convert.ToDouble(dttmp.Rows[0]["MAXVOLTAGE"]);
                //微调多档调光比例
                msinfo.UDefaultCur = Convert.ToDouble(dttmp.Rows[0]["DEFAULTCUR"]);
                //通道的切换
                msinfo.UCurrentCH = Convert.ToInt16(dttmp.Rows[0]["CHVALUE"]);
                //通道的功率
                msinfo.UCHPower = Convert.ToInt16(dttmp.Rows[0]["CHPOWER"]);
                //将通道的都没有的进行赋值...该产品是否支持调光,
                if (dttmp.Rows[0]["NOLOADVOLMIN"].ToString() != "")
                {
                    // Here the voltage limits are read for every product id, not only id 3 as in
                    // GetSeriesInfo; each empty cell keeps the initial value.
                    msinfo.UNoloadVolMin = Convert.ToInt32(dttmp.Rows[0]["NOLOADVOLMIN"]);
                }
                //无空载电压的上限,
                if (dttmp.Rows[0]["NOLOADMAX"].ToString() != "")
                {
                    msinfo.UNoloadVolMax = Convert.ToInt32(dttmp.Rows[0]["NOLOADMAX"]);
                }
                //带电容的空架电压最小值的范围,
                if (dttmp.Rows[0]["VOLCAPMIN"].ToString() != "")
                {
                    msinfo.UVolCapMin = Convert.ToInt32(dttmp.Rows[0]["VOLCAPMIN"]);
                }
                //带电容的空架电压最大值的范围,
                if (dttmp.Rows[0]["VOLCAPMAX"].ToString() != "")
                {
                    msinfo.UVolCapMax = Convert.ToInt32(dttmp.Rows[0]["VOLCAPMAX"]);
                }
                //无电容的默认值
                if (dttmp.Rows[0]["NOLOADDEFAULT"].ToString() != "")
                {
                    msinfo.UNoloadVolDef = Convert.ToInt32(dttmp.Rows[0]["NOLOADDEFAULT"]);
                }
                //有电容的默认值
                if (dttmp.Rows[0]["VOLCAPDEFAULT"].ToString() != "")
                {
                    msinfo.UCapVolDef = Convert.ToInt32(dttmp.Rows[0]["VOLCAPDEFAULT"]);
                }

                //电量转移的限流电流,
                if (dttmp.Columns.Contains("PowerTransferMaxCurA"))
                {
                    if (dttmp.Rows[0]["PowerTransferMaxCurA"].ToString() != "")
                    {
                        // Power-transfer handling matches GetSeriesInfo. A missing column leaves
                        // the initial value, and an empty cell sets 0.
                        msinfo.UPowerTransferMaxCurA = Convert.ToDouble(dttmp.Rows[0]["PowerTransferMaxCurA"]);
                    }
                    else
                    {
                        msinfo.UPowerTransferMaxCurA = 0;
                    }

                }

                //电量转移过流百分比,
                if (dttmp.Columns.Contains("PowerTransferLargePct"))
                {
                    if (dttmp.Rows[0]["PowerTransferLargePct"].ToString() != "")
                    {
                        msinfo.UPowerTransferLargePct = Convert.ToDouble(dttmp.Rows[0]["PowerTransferLargePct"]);
                    }
                    else
                    {
                        msinfo.UPowerTransferLargePct = 0;
                    }
                }

            }
            else
            {
                //当时多路的切换但是通道没有赋值时的报警,将自己的模式改为当前的单模式
                msinfo.UDriverCurA = currentItem.UDriverCurA;
                //微调百分比
                msinfo.USmallPct = currentItem.USmallPct;
                //波动百分比
                msinfo.ULargePct = currentItem.ULargePct;
                //下降波动百分比
                msinfo.UDropPct = currentItem.UDropPct;
                //偏移
                msinfo.UOffsetPct = currentItem.UOffsetPct;
                //临界偏移
                msinfo.UNearyPct = currentItem.UNearyPct;
                //过温保护
                msinfo.UInfectPct = currentItem.UInfectPct;
                //调光信号的限流
                msinfo.ULimitCurPct = currentItem.ULimitCurPct;
                //最大输出电压
                msinfo.UMaxVoltage = currentItem.UMaxVoltage;
                //微调多档调光比例
                msinfo.UDefaultCur = currentItem.UDefaultCur;
                //通道的切换
                msinfo.UCurrentCH = currentItem.UCurrentCH;
                //通道的功率
                msinfo.UCHPower = currentItem.UCHPower;
            }
            // In the fallback path, the voltage limits and power-transfer values are not copied
            // from currentItem and stay at their initial values.
            return msinfo;
        }

        /// <summary>
        /// 根据配置文件获取外部的配置的名字
        /// </summary>
        /// <param name="otpcfg">0-12</param>
        public static string GetExtOtpCFG(int otpcfg)
        {
            string strvalue = "";
            comdb = new CommonDBDao();
            // The index is compared as text. Without a matching row an empty string is returned.
            string strsql = string.Format("select *from EXTOTPCFG where CFGINDEX='{0}' ",otpcfg.ToString());
            DataTable dt = comdb.GetDataTable(strsql);
            if (dt.Rows.Count > 0)
            {
                // A database null reads as DBNull, not null, and its ToString gives an empty
                // string, so an empty name is returned either way.
                if (dt.Rows[0]["EXTOTPNAME"] != null)
                {
                    strvalue = dt.Rows[0]["EXTOTPNAME"].ToString();
                }      
            }
            return strvalue;
        }

        /// <summary>
        /// 外部OTP的设置模式
        /// </summary>
        /// <param name="otpflag">0-9</param>
        /// <param name="sExtotpRec">返回外检OTP的恢复温度值</param>
        /// <param name="sExtotpTrigy">返回外检OTP的触发温度值</param>
        /// <param name="uExtotppct">返回外检OTP的PCT的值</param>
        /// <param name="sIntotpRec">返回内检OTP的恢复温度值</param>
        /// <param name="sIntotpTrigy">返回内检OTP的触发温度值</param>
        /// <param name="uIntotppct">返回内检OTP的PCT的值</param>
        public static void GetOtpPara(int otpflag, ref string sExtotpRec, ref string sExtotpTrigy, ref int uExtotppct,
            ref string sIntotpRec, ref string sIntotpTrigy, ref int uIntotppct)
        {
            comdb = new CommonDBDao();
            // The lookup uses the same OTPSetting table as GetSeriesInfo. Here the four
            // temperature texts are returned raw instead of being converted through OTPConvertOhm.
            string strsql = string.Format("select *from OTPSetting where OTPSetting='{0}' ",otpflag.ToString());
            DataTable dt = comdb.GetDataTable(strsql);
            // The ref outputs change only when a row matches; otherwise the caller's values
            // remain.
            if (dt.Rows.Count > 0)
            {
                sExtotpRec =  dt.Rows[0]["ExtRecoryText"].ToString();
                sExtotpTrigy = dt.Rows[0]["ExtTriggerText"].ToString() ;
                // The derating values pass through Int16 and nothing catches errors here, so a
                // non-numeric cell throws to the caller after the earlier outputs are already set.
                uExtotppct =Convert.ToInt16(dt.Rows[0]["ExtDeratedText"]);
                sIntotpRec = dt.Rows[0]["IntRecoryText"].ToString();
                sIntotpTrigy = dt.Rows[0]["IntTriggerText"].ToString() ;
                // The outputs are assigned in order, so a failure on this last conversion leaves
                // the first five outputs already updated.
                uIntotppct = Convert.ToInt16(dt.Rows[0]["IntDeratedText"]);
            }
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlText(string value)
        {
            // Single quotes are doubled so names containing an apostrophe stay inside the SQL
            // string literal.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
