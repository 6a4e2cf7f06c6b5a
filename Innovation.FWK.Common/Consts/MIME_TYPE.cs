namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// Mime-type常量
    /// </summary>
    /// <create>2014-08-28</create>
    /// <log date="2014-08-28">创建类</log>
    public class MIME_TYPE
    {
        #region 应用程序

        /// <summary>
        /// AutoCAD 数据文件
        /// </summary>
        public const string APPLICATION_ACAD = "application/acad";

        /// <summary>
        /// Macintosh 二进制文件
        /// </summary>
        public const string APPLICATION_APPLE_FILE = "application/applefile";

        /// <summary>
        /// Astound音频文件
        /// </summary>
        public const string APPLICATION_ASD = "application/astound";

        /// <summary>
        /// Microsoft Word文档
        /// </summary>
        public const string APPLICATION_DOC = "application/msword";

        /// <summary>
        /// AutoCAD DXF 2D/3D 矢量图形文件
        /// </summary>
        public const string APPLICATION_DXF = "application/dxf";

        /// <summary>
        /// gzip 压缩文件
        /// </summary>
        public const string APPLICATION_GZ = "application/gzip";

        /// <summary>
        /// Windows HLP 帮助
        /// </summary>
        public const string APPLICATION_HLP = "application/mshelp";

        /// <summary>
        /// Macintosh BinHex 归档文件
        /// </summary>
        public const string APPLICATION_HQX = "application/mac-binhex40";

        /// <summary>
        /// JavaScript 代码文件
        /// </summary>
        public const string APPLICATION_JS = "application/javascript";

        /// <summary>
        /// mBED 多媒体矢量图形文件
        /// </summary>
        public const string APPLICATION_MBD = "application/mbedlet";

        /// <summary>
        /// FrameMaker MIF 文件
        /// </summary>
        public const string APPLICATION_MIF = "application/mif";

        /// <summary>
        /// 任意二进制数据文件
        /// </summary>
        public const string APPLICATION_OCTET_STREAM = "application/octet-stream";

        /// <summary>
        /// ODA 文档
        /// </summary>
        public const string APPLICATION_ODA = "application/oda";

        /// <summary>
        /// Adobe Acrobat 文档
        /// </summary>
        public const string APPLICATION_PDF = "application/pdf";

        /// <summary>
        /// PostScript 文件
        /// </summary>
        public const string APPLICATION_POST_SCRIPT = "application/postscript";

        /// <summary>
        /// Microsoft PowerPoint数据演示文稿
        /// </summary>
        public const string APPLICATION_PPT = "application/mspowerpoint";

        /// <summary>
        /// ListenUp音频文件
        /// </summary>
        public const string APPLICATION_PTLK = "application/listenup";

        /// <summary>
        /// 实时通信数据文件
        /// </summary>
        public const string APPLICATION_RTC = "application/rtc";

        /// <summary>
        /// RTF 文档
        /// </summary>
        public const string APPLICATION_RTF = "application/rtf";

        /// <summary>
        /// MIDI音乐数据文件
        /// </summary>
        public const string APPLICATION_SMP = "application/studiom";

        /// <summary>
        /// FutureSplash Player 动画文件
        /// </summary>
        public const string APPLICATION_SPL = "application/futuresplash";

        /// <summary>
        /// Toolbook 文档
        /// </summary>
        public const string APPLICATION_TBK = "application/toolbook";

        /// <summary>
        /// 高通数字信号处理器（digital signal processor ,DSP）数据文件
        /// </summary>
        public const string APPLICATION_TSP = "application/dsptype";

        /// <summary>
        /// Vocaltec多媒体描述文件
        /// </summary>
        public const string APPLICATION_VMD = "application/vocaltec-media-desc";

        /// <summary>
        /// Vocaltec多媒体数据文件
        /// </summary>
        public const string APPLICATION_VMF = "application/vocaltec-media-file";

        /// <summary>
        /// XHTML 文档
        /// </summary>
        public const string APPLICATION_XHTML = "application/xhtml+xml";

        /// <summary>
        /// Microsoft Excel 文件
        /// </summary>
        public const string APPLICATION_XLS = "application/msexcel";

        /// <summary>
        /// XML 文档
        /// </summary>
        public const string APPLICATION_XML = "application/xml";

        /// <summary>
        /// bcpio 归档
        /// </summary>
        public const string APPLICATION_X_BCPIO = "application/x-bcpio";

        /// <summary>
        /// Unix 紧缩文件
        /// </summary>
        public const string APPLICATION_X_COMPRESS = "application/x-compress";

        /// <summary>
        /// cpio 归档
        /// </summary>
        public const string APPLICATION_X_CPIO = "application/x-cpio";

        /// <summary>
        /// csh 脚本
        /// </summary>
        public const string APPLICATION_X_CSH = "application/x-csh";

        /// <summary>
        /// Macromedia shockwave 影片
        /// </summary>
        public const string APPLICATION_X_DIR = "application/x-director";

        /// <summary>
        /// TEX2 DVI 文件
        /// </summary>
        public const string APPLICATION_X_DVI = "application/x-dvi";

        /// <summary>
        /// Envoy 文档
        /// </summary>
        public const string APPLICATION_X_EVY = "application/x-envoy";

        /// <summary>
        /// gtar 归档
        /// </summary>
        public const string APPLICATION_X_GTAR = "application/x-gtar";

        /// <summary>
        /// NCSA HDF 数据文件
        /// </summary>
        public const string APPLICATION_X_HDF = "application/x-hdf";

        /// <summary>
        /// HyperText Preprocessor 脚本文件
        /// </summary>
        public const string APPLICATION_X_PHP = "application/x-httpd-php";

        /// <summary>
        /// JavaScript 代码文件
        /// </summary>
        public const string APPLICATION_X_JS = "application/x-javascript";

        /// <summary>
        /// LaTeX 文档
        /// </summary>
        public const string APPLICATION_X_LATEX = "application/x-latex";

        /// <summary>
        /// Macintosh 二进制文件
        /// </summary>
        public const string APPLICATION_X_BIN = "application/x-macbinary";

        /// <summary>
        /// MIF 文档
        /// </summary>
        public const string APPLICATION_X_MIF = "application/x-mif";

        /// <summary>
        /// netCDF 数据文件
        /// </summary>
        public const string APPLICATION_X_NETCDF = "application/x-netcdf";

        /// <summary>
        /// 页包装语言（Netscape Page auto page wrapping language，NSC）聊天程序数据文件
        /// </summary>
        public const string APPLICATION_X_NSC = "application/x-nschat";

        /// <summary>
        /// Bourne shell 脚本
        /// </summary>
        public const string APPLICATION_X_SH = "application/x-sh";

        /// <summary>
        /// shar 归档
        /// </summary>
        public const string APPLICATION_X_SHAR = "application/x-shar";

        /// <summary>
        /// Macromedia Flash动画文件
        /// </summary>
        public const string APPLICATION_X_FLASH = "application/x-shockwave-flash";

        /// <summary>
        /// Sprite动画文件
        /// </summary>
        public const string APPLICATION_X_SPRITE = "application/x-sprite";

        /// <summary>
        /// StuffIt 归档
        /// </summary>
        public const string APPLICATION_X_SIT = "application/x-stuffit";

        /// <summary>
        /// SuperCard 文档
        /// </summary>
        public const string APPLICATION_X_SCA = "application/x-supercard";

        /// <summary>
        /// System V Release 4 CPIO 文件
        /// </summary>
        public const string APPLICATION_X_SV4CPIO = "application/x-sv4cpio";

        /// <summary>
        /// System V Release 4 CPIO 校验文件
        /// </summary>
        public const string APPLICATION_X_SV4CRC = "application/x-sv4crc";

        /// <summary>
        /// tar 归档
        /// </summary>
        public const string APPLICATION_X_TAR = "application/x-tar";

        /// <summary>
        /// Tcl 脚本
        /// </summary>
        public const string APPLICATION_X_TCL = "application/x-tcl";

        /// <summary>
        /// TeX 文档
        /// </summary>
        public const string APPLICATION_X_TEX = "application/x-tex";

        /// <summary>
        /// Texinfo 文档
        /// </summary>
        public const string APPLICATION_X_TEXINFO = "application/x-texinfo";

        /// <summary>
        /// Troff 文档
        /// </summary>
        public const string APPLICATION_X_TROFF = "application/x-troff";

        /// <summary>
        /// Troff 格式化macro 符文档
        /// </summary>
        public const string APPLICATION_X_TROFF_MAN = "application/x-troff-man";

        /// <summary>
        /// Troff 格式化macro 符文档
        /// </summary>
        public const string APPLICATION_X_TROFF_ME = "application/x-troff-me";

        /// <summary>
        /// Troff 格式化macro 符文档
        /// </summary>
        public const string APPLICATION_X_TROFF_MS = "application/x-troff-ms";

        /// <summary>
        /// ustar 归档
        /// </summary>
        public const string APPLICATION_X_USTAR = "application/x-ustar";

        /// <summary>
        /// WAIS 源程序文件
        /// </summary>
        public const string APPLICATION_X_SRC = "application/x-wais-source";

        /// <summary>
        /// URL-encoded 表单数据
        /// </summary>
        public const string APPLICATION_X_CGI = "application/x-www-form-urlencoded";

        /// <summary>
        /// Zip 归档
        /// </summary>
        public const string APPLICATION_ZIP = "application/zip";

        /// <summary>
        /// 已编译的WML代码文件
        /// </summary>
        public const string APPLICATION_WMLC = "application/vnd.wap.wmlc";

        /// <summary>
        /// 已编译的WMLScript代码文件
        /// </summary>
        public const string APPLICATION_WMLSC = "application/vnd.wap.wmlscriptc";
        #endregion

        #region 音频
        /// <summary>
        /// Every constant in this class is a C# const, so its text is copied into each calling
        /// assembly when that assembly is compiled. Editing a value here does not change those
        /// assemblies until they are rebuilt. Media types match without regard to case, but .NET
        /// string equality is case-sensitive by default. A received header such as "Audio/Basic" or
        /// "image/JPEG" will therefore not equal these lowercase values unless the comparison
        /// ignores case. A trailing parameter such as "; charset=utf-8" also breaks plain equality.
        /// Constant names do not always match their subtype: IMAGE_JPG holds "image/jpeg", not
        /// "image/jpg". Several constants here stand for the same kind of content under different
        /// strings. APPLICATION_JS, APPLICATION_X_JS and TEXT_JS all hold JavaScript types.
        /// APPLICATION_XML and TEXT_XML both hold XML, and APPLICATION_RTF and TEXT_RTF both hold
        /// RTF. APPLICATION_MIF and APPLICATION_X_MIF both hold MIF. A check against one of these
        /// does not match the others.
        /// </summary>
        public const string AUDIO_BASIC = "audio/basic";

        /// <summary>
        /// ES 格式的 EchoSpeech, ES, 文档
        /// </summary>
        public const string AUDIO_ES = "audio/echospeech";

        /// <summary>
        /// TSI 格式的 TrueSpeech, TSI, 文档
        /// </summary>
        public const string AUDIO_TSI = "audio/tsplayer";

        /// <summary>
        /// VOX 格式的 Voxware, VOX, 文档
        /// </summary>
        public const string AUDIO_VOX = "audio/voxware";

        /// <summary>
        /// 音频交换格式文档
        /// </summary>
        public const string AUDIO_X_AIFF = "audio/x-aiff";

        /// <summary>
        /// Digispeech 音频文档
        /// </summary>
        public const string AUDIO_X_DSPEEH = "audio/x-dspeeh";

        /// <summary>
        /// MIDI 文档
        /// </summary>
        public const string AUDIO_X_MIDI = "audio/x-midi";

        /// <summary>
        /// MPEG 格式文档
        /// </summary>
        public const string AUDIO_X_MP2 = "audio/x-mpeg";

        /// <summary>
        /// RealAudio 音乐文档
        /// </summary>
        public const string AUDIO_X_RA = "audio/x-pn-realaudio";

        /// <summary>
        /// RealAudio 多寻址运行库
        /// </summary>
        public const string AUDIO_X_RPM = "audio/x-pn-realaudio-plugin";

        /// <summary>
        /// QuickTime 视频播放 
        /// </summary>
        public const string AUDIO_X_STREAM = "audio/x-qt-stream";

        /// <summary>
        /// Win 音频包 (声音)
        /// </summary>
        public const string AUDIO_X_WAV = "audio/x-wav";
        #endregion

        #region 图形文件

        /// <summary>
        /// 绘图Web格式文档 
        /// </summary>
        public const string DRAWING_X_DWF = "drawing/x-dwf";

        #endregion

        #region 图像文件

        /// <summary>
        /// Cisco CU-SeeMe 图像文件
        /// </summary>
        public const string IMAGE_COD = "image/cis-cod";

        /// <summary>
        /// CMU 光栅文件
        /// </summary>
        public const string IMAGE_RAS = "image/cmu-raster";

        /// <summary>
        /// FIF 图像文件
        /// </summary>
        public const string IMAGE_FIF = "image/fif";

        /// <summary>
        /// GIF 图像文件
        /// </summary>
        public const string IMAGE_GIF = "image/gif";

        /// <summary>
        /// Image Exchange Format 图像文件
        /// </summary>
        public const string IMAGE_IEF = "image/ief";

        /// <summary>
        /// JPEG 图像文件
        /// </summary>
        public const string IMAGE_JPG = "image/jpeg";

        /// <summary>
        /// PNG 图像文件
        /// </summary>
        public const string IMAGE_PNG = "image/png";

        /// <summary>
        /// TIFF 图像文件
        /// </summary>
        public const string IMAGE_TIFF = "image/tiff";

        /// <summary>
        /// VASA 矢量绘图文件
        /// </summary>
        public const string IMAGE_VASA = "image/vasa";

        /// <summary>
        /// WAP 位图文件 (无线应用协议)
        /// </summary>
        public const string IMAGE_VND = "image/vnd.wap.wbmp";

        /// <summary>
        /// FreeHand 图像文件
        /// </summary>
        public const string IMAGE_X_FH = "image/x-freehand";

        /// <summary>
        /// Portable anymap 图像
        /// </summary>
        public const string IMAGE_X_PNM = "image/x-portable-anymap";

        /// <summary>
        /// Portable bitmap 图像
        /// </summary>
        public const string IMAGE_X_PBM = "image/x-portable-bitmap";

        /// <summary>
        /// Portable graymap 图像
        /// </summary>
        public const string IMAGE_X_PGM = "image/x-portable-graymap";

        /// <summary>
        /// Portable pixmap 图像文件
        /// </summary>
        public const string IMAGE_X_PPM = "image/x-portable-pixmap";

        /// <summary>
        /// RGB 图像文件
        /// </summary>
        public const string IMAGE_X_RGB = "image/x-rgb";

        /// <summary>
        /// X 视窗系统（X Window System）窗口转储图像
        /// </summary>
        public const string IMAGE_X_XWD = "image/x-windowdump";

        /// <summary>
        /// X 视窗系统（X Window System）位图图法图像
        /// </summary>
        public const string IMAGE_X_XBM = "image/x-xbitmap";

        /// <summary>
        /// X 视窗系统（X Window System）匹配图像
        /// </summary>
        public const string IMAGE_X_XPM = "image/x-xpixmap";
        #endregion

        #region 消息

        /// <summary>
        /// 外部消息体
        /// </summary>
        public const string MESSAGE_EXTERNAL_BODY = "message/external-body";

        /// <summary>
        /// HTTP 消息包
        /// </summary>
        public const string MESSAGE_HTTP = "message/http";

        /// <summary>
        /// Network News 消息包
        /// </summary>
        public const string MESSAGE_NEWS = "message/news";

        /// <summary>
        /// 部分消息包
        /// </summary>
        public const string MESSAGE_PARTIAL = "message/partial";

        /// <summary>
        /// E-mail 消息包
        /// </summary>
        public const string MESSAGE_RFC822 = "message/rfc822";
        #endregion

        #region 模型
        /// <summary>
        /// This value and X_WORLD_X_VRML ("x-world/x-vrml") both name VRML content, and equality
        /// against one does not match the other. The top-level type is the part before the first
        /// slash, here "model". Grouping by that part also yields "drawing" for DRAWING_X_DWF,
        /// "workbook" for WORK_BOOK_FORMULAONE and "x-world" for the X_WORLD_* entries, so such
        /// groups are not limited to application, audio, image, message, multipart, text and video.
        /// </summary>
        public const string MODEL_VRML = "model/vrml";
        #endregion

        #region 多目录文件
        /// <summary>
        /// MIME 电子邮件
        /// </summary>
        public const string MULTI_PART_ALTERNATIVE = "multipart/alternative";

        /// <summary>
        /// 具有 MIME 类型 application/x-tar 的独立文件，它是用 UNIX 程序 TAR 创建的
        /// </summary>
        public const string MULTI_PART_BYTE_RANGES = "multipart/byteranges";

        /// <summary>
        /// 多 MIME 格式摘要
        /// </summary>
        public const string MULTI_PART_DIGEST = "multipart/digest";

        /// <summary>
        /// 多 MIME 格式任意顺序展示分割内容
        /// </summary>
        public const string MULTI_PART_ENCRYPTED = "multipart/encrypted";

        /// <summary>
        /// 混合 MIME 格式电子邮件 C/S 风格（客户端/服务器） 
        /// </summary>
        public const string MULTI_PART_FORM_DATA = "multipart/form-data";

        /// <summary>
        /// 混合 MIME 格式电子邮件
        /// </summary>
        public const string MULTI_PART_MIXED = "multipart/mixed";

        /// <summary>
        /// 混合 MIME 格式反馈通知
        /// </summary>
        public const string MULTI_PART_PARALLEL = "multipart/parallel";

        /// <summary>
        /// 混合 MIME 格式相关的图像，文件和模仿用百科表示格式的数据库
        /// </summary>
        public const string MULTI_PART_RELATED = "multipart/related";

        /// <summary>
        /// 状态报告信息
        /// </summary>
        public const string MULTI_PART_REPORT = "multipart/report";

        /// <summary>
        /// 多 MIME 格式集电子签名
        /// </summary>
        public const string MULTI_PART_SIGNED = "multipart/signed";

        /// <summary>
        /// 声音消息
        /// </summary>
        public const string MULTI_PART_VOICE_MESSAGE = "multipart/voice-message";
        #endregion

        #region 文本

        /// <summary>
        /// 逗号分割文本
        /// </summary>
        public const string TEXT_CSV = "text/comma-separated-values";

        /// <summary>
        /// 层叠样式表（CSS） 
        /// </summary>
        public const string TEXT_CSS = "text/css";

        /// <summary>
        /// HTML 文档 
        /// </summary>
        public const string TEXT_HTML = "text/html";

        /// <summary>
        /// 脚本
        /// </summary>
        public const string TEXT_JS = "text/javascript";

        /// <summary>
        /// 纯文本数据 
        /// </summary>
        public const string TEXT_TXT = "text/plain";

        /// <summary>
        /// 富文本格式
        /// </summary>
        public const string TEXT_RTX = "text/richtext";

        /// <summary>
        /// RTF 数据 
        /// </summary>
        public const string TEXT_RTF = "text/rtf";

        /// <summary>
        /// 制表符分割文本 
        /// </summary>
        public const string TEXT_TSV = "text/tab-separated-values";

        /// <summary>
        /// 无线应用程序协议（WAP）/无线标记语言（WML）文件
        /// </summary>
        public const string TEXT_WML = "text/vnd.wap.wml";

        /// <summary>
        /// 无线应用程序协议（WAP）/无线标记语言（WML）脚本文件
        /// </summary>
        public const string TEXT_WMLS = "text/vnd.wap.wmlscript";

        /// <summary>
        /// XML 文档
        /// </summary>
        public const string TEXT_XML = "text/xml";

        /// <summary>
        /// XML 外部可分析的项
        /// </summary>
        public const string TEXT_XML_EXT = "text/xml-external-parsed-entity";

        /// <summary>
        /// 运动
        /// </summary>
        public const string TEXT_X_ETX = "text/x-setext";

        /// <summary>
        /// 标准通用标记语言
        /// </summary>
        public const string TEXT_X_SGML = "text/x-sgml";

        /// <summary>
        /// 文本语音合成器数据生成的文件
        /// </summary>
        public const string TEXT_X_SPEECH = "text/x-speech";
        #endregion

        #region 视频

        /// <summary>
        /// MPEG 文档
        /// </summary>
        public const string VIDEO_MPEG = "video/mpeg";

        /// <summary>
        /// QuickTime 视频文件
        /// </summary>
        public const string VIDEO_QUICK_TIME = "video/quicktime";

        /// <summary>
        /// VIVO 视频文件
        /// </summary>
        public const string VIDEO_VND_VIVO = "video/vnd.vivo";

        /// <summary>
        /// AVI 格式电影
        /// </summary>
        public const string VIDEO_AVI = "video/x-msvideo";

        /// <summary>
        /// Silicon Graphics Open Inventer 动态影像
        /// </summary>
        public const string VIDEO_MOVIE = "video/x-sgi-movie";
        #endregion

        #region 工作簿
        /// <summary>
        /// Outl Excel formulaOne 电子表格
        /// </summary>
        public const string WORK_BOOK_FORMULAONE = "workbook/formulaone";

        #endregion

        #region 三维/现实空间
        /// <summary>
        /// 三维格式文件（3D Metafile Format） 
        /// </summary>
        public const string X_WORLD_X_3DMF = "x-world/x-3dmf";

        /// <summary>
        /// VRML 文档
        /// </summary>
        public const string X_WORLD_X_VRML = "x-world/x-vrml";
        #endregion
    }
}
