/*
 * Maps each named code table to a string identifier made of three dot-separated segments. The
 * values are compile-time constants, so callers embed them at build time, and a changed value
 * reaches another assembly only when that assembly is rebuilt. Every value here is distinct, so
 * each value maps back to a single name.
 */
namespace Innovation.FWK.Common.Consts
{
    /// <summary>
    /// 值域（GBT 2261.1）代码定义
    /// </summary>
    /// <create>2014-09-12</create>
    /// <log date="2014-09-12">创建类</log>
    public class VD_BASE
    {
        /// <summary>
        /// The first segment of the purely numeric identifiers is not zero-padded. Ordinal string
        /// sorting therefore puts "12403.00.001" before "2261.01.001", because '1' sorts before
        /// '2'.
        /// </summary>
        public const string 人的性别代码表 = "2261.01.001";

        public const string 婚姻状况代码表        = "2261.02.001";

        /// <summary>
        /// The _1 and _2 suffixes mark two tables that share their first two segments and differ
        /// only in the last one (001 versus 002). 家庭关系代码表_1 and _2 follow the same pattern.
        /// </summary>
        public const string 健康状况代码表_1      = "2261.03.001";

        public const string 健康状况代码表_2      = "2261.03.002";

        public const string 从业状况代码表        = "2261.04.001";

        public const string 港澳台侨属代码表      = "2261.05.001";

        public const string 人大代表政协委员代码表 = "2261.06.001";

        public const string 院士代码表            = "2261.07.001";

        public const string 国家和地区代码表      = "2659.00.001";

        public const string 中国名族代码表        = "3304.00.001";

        public const string 学历代码表                = "4658.00.001";

        public const string 家庭关系代码表_1           = "4761.00.001";

        public const string 家庭关系代码表_2           = "4761.00.002";

        public const string 政治面貌代码表               = "4762.00.001";

        public const string 学位代码表                 = "6864.00.001";

        public const string 技术职务代码表             = "8561.00.001";

        public const string 行政职务代码表              = "12403.00.001";

        public const string 专业大类代码表              = "16835.00.001";

        /// <summary>
        /// 专业大类代码表 and 专业代码表 share the "16835.00" prefix, so a prefix match alone cannot tell them
        /// apart.
        /// </summary>
        public const string 专业代码表                 = "16835.00.002";

        /// <summary>
        /// From here on the identifiers begin with the letters "CV" instead of digits, so parsing
        /// the first segment as an integer fails for these values.
        /// </summary>
        public const string 身份证件类别代码表          = "CV02.01.101";

        public const string 出生地点类别代码表          = "CV02.01.102";

        public const string 死亡地点类别代码表         = "CV02.01.103";

        public const string 传染病患者归属代码表      = "CV02.01.104";

        public const string 血缘关系代码表        = "CV02.01.201";

        public const string 传染病患者职业代码表          = "CV02.01.202";

        public const string 家庭年人均收入代码表      = "CV02.01.203";

        public const string 家族近亲婚配者与本人关系代码表 = "CV02.10.001";

        public const string 妊娠终止方式代码表             = "CV02.10.002";

        public const string 吸烟状态代码表                = "CV03.00.101";

        public const string 被动吸烟场所类别代码表        = "CV03.00.102";

        public const string 吸食烟草种类代码表            = "CV03.00.103";

        public const string 饮酒频率代码表                = "CV03.00.104";

        public const string 饮酒种类代码表                = "CV03.00.105";

        public const string 饮食种类代码表                = "CV03.00.106";

        public const string 饮食习惯代码表                = "CV03.00.107";

        public const string 饮食频率分类代表              = "CV03.00.108";

        public const string 每天食用的食物食用频率代码表  = "CV03.00.109";

        public const string 每年食用的食物食用频率代码表  = "CV03.00.110";

        public const string 身体活动频率代码表            = "CV03.00.111";

        public const string 患重性精神疾病对家庭社会的影响代码表 = "CV03.00.112";

        public const string 艾滋病接触史代码表                 = "CV03.00.113";

        public const string 每日饮水量代码表                  = "CV03.00.114";

        public const string 饮水类别代码表                 = "CV03.00.115";

        public const string 个人不良行为接触史代码表           = "CV03.00.116";

        public const string 职业照射种类代码表              = "CV03.00.201";

        public const string 受照原因代码表              = "CV03.00.202";

        public const string 职业病危害因素类别代码表       = "CV03.00.203";

        public const string 妇科及乳腺不适症状代码表        = "CV04.01.001";

        public const string 附件检查结果代码表               = "CV04.10.001";

        public const string 血吸虫患者肝实质纤维化程度代码表 = "CV04.30.001";

        public const string HBV血清学标志阳性项目代码表     = "CV04.50.001";

        public const string 住院者疾病状态代码表            = "CV05.01.001";

        public const string 残疾情况代码表                = "CV05.10.001";

        /// <summary>
        /// The verbatim @ prefix changes nothing here because the literal contains no backslash or
        /// quote. The value equals the plain string "CV08.10.001".
        /// </summary>
        public const string 卫生监督机构性质代码表          = @"CV08.10.001";

        public const string 卫生监督机构行政级别代码表      = "CV08.10.002";

        public const string 监督机构科室代码表             = "CV08.10.003";

        public const string 主要致死疾病的最高诊断机构级别代码表 = "CV08.10.004";

        public const string 肿瘤诊疗机构代码表            = "CV08.10.005";

        public const string 血吸虫病诊断机构级别代码表   = "CV08.10.006";

        public const string 卫生监督机构人员编制类别代码表 = "CV08.30.001";

        public const string 卫生监督机构职工类别代码表 = "CV08.30.002";

        public const string 监督员执业范围代码表 = "CV08.30.003";

        public const string 助产人员类别代码表 = "CV08.30.004";

        /// <summary>
        /// This name is close to 技术职务代码表, which uses "8561.00.001" rather than this value, so check
        /// which of the two a caller needs.
        /// </summary>
        public const string 技术职务类型代码表 = "CV08.30.005";
    }
}
