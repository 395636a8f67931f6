/*
 * Serves all display text from a static jagged array that holds one row per language; the static
 * Language index picks the row, and a position shared across rows picks the message. Start copies
 * the saved choice from PlayerPrefs into Language. When DearPlayer is not "yes" and the value read
 * is 0, Start swaps in the device language and saves it. A language option calls SetLanguage1,
 * which writes the new choice, calls GameData.Save and loads the loading scene. GetString is the
 * read path for other code and uses whatever Language holds at that moment, which is 0 before any
 * Start has run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Start runs only when an instance sits on an active object in a loaded scene. The static members,
/// including GetString and the text table, work without any instance. SetLanguage1 and ReloadScene
/// are instance methods and need an instance to be called. SetLanguage1 also needs the passed
/// object to carry an OptionData component. Update has an empty body, so there is no per-frame
/// work. The saved language is read back into Language only in Start, once per instance when it
/// first starts.
/// </summary>
public class LanguageBase : MonoBehaviour
{


    /// <summary>
    /// Row index into Languages: 0 is the simplified Chinese row, 1 the traditional Chinese row and
    /// 2 the English row, matching the row comments in the table and the numbers GetDeviceLanguage
    /// returns. Being static, one value is shared by every caller and stays across scene loads.
    /// Inside this class only Start assigns it, so SetLanguage and SetLanguage1 leave it unchanged
    /// until a later Start reads the saved key back. A value outside 0 to 2 makes every GetString
    /// call throw IndexOutOfRangeException.
    /// </summary>
    public static int Language = 0;


    /// <summary>
    /// Each inner array is one language, and a message sits at the same position in every row, so
    /// one ID gives the same message in whichever language is active. Inserting, removing or
    /// reordering an entry in one row shifts every later ID for that row only and puts the wrong
    /// text on screen, so a change must be made at the same spot in all three rows. Each row runs
    /// in the same order: UI labels, company names and blurbs, building names and blurbs,
    /// facilities and blurbs, goals, employee names and blurbs, employee titles and effects,
    /// messages, then repeated reserved entries at the end.
    /// </summary>
    public static string[][] Languages = new string[][] {
        //中文0
        new string[]{"房地产巨头", "开始游戏", "切换语言 Language", "重新开始", "月收入", "累计总收入", "房地产商排名", "售出房子", "改名", "楼盘",
                     "员工", "目标", "排名", "菜单", "消息", "儿子", "公司名", "确定", "取消", "点击这里输入", "竞拍楼盘", "关闭", "预计竞拍价格", "正在竞拍",
                     "即将开始竞拍", "价格", "调整", "售出房子", "收入", "添加设施", "加速", "楼盘名称", "招聘", "你现在没有员工，快去招聘吧！","等级","解雇","人才市场中卧虎藏龙，同时平庸之辈也有不少，期待你能招聘到真正的人才！","正在招聘……","名字","同意","拒绝", "观看", "领取", "看完广告，可获得神秘能源", "音乐", "音效", "每10秒自动保存","保存游戏","排行榜", "分享有礼", "去评分", "关注有礼","联系我们", "返回菜单", "分享", "今天已获得", "前{0}天，每天分享可获得{1}神秘能源", "去Appstore为我们的游戏评分吧！感谢支持！", "可获得：", "去评分","领取奖励", "关注微信公众号“Dea游戏”", "获取兑换码", "可兑换：", "过期", "已解决", "已完成","房地产商排名","我的楼盘排名","排名","资金：","销售额：", "货币兑换", "兑换", "移动滑块设置要兑换的神秘能源数量，兑换比例每年增长一次",

        "太禾", "峥嵘地产", "银科地产", "雅居", "月光城", "世冒", "旭日", "新诚", "绿橙", "银地", "富里地产", "龙虎地产", "幸福华夏", "创融", "万哒", "宝丽", "草地", "碧碧园", "百科","恒小",

        //楼盘简介
        "一家在地产、金融、文化等领域多元发展的大型知名上市公司。",
        "以房地产开发为主业，业务涉及住宅地产、商业地产、路桥投资、围垦建设、商业运营、酒店投资、教育投资、水产养殖等八大领域。",
        "经过多年发展，已经成为一家以房地产开发为主业，以五星级酒店、园林、门窗及物业管理等为辅业的大型企业集团。",
        "以房地产开发、经营为主，公司的业务包括房地产开发、物业管理及室内装修。",
        "以“做最受尊敬的成长性企业”为目标，构建了涵盖教育、酒店、旅游、房地产、金融、投资等产业的多元结构。",
        "多年来一直致力于房地产、旅游、酒店、百货、进出口贸易等多个领域，实力雄厚、业绩卓著。",
        "集房地产开发、建筑施工、物业管理于一体，具有一级开发资质。",
        "公司经营范围包括房地产开发。实业投资；室内外装璜，托管范围内房屋及配套设施和场地的管理等。",
        "国内知名的房地产企业之一，专注开发系列城市优质房产品，具有一级开发资质。",
        "秉承“用心做事，诚信为人”的企业精神，逐步形成了地产开发业务的核心竞争优势。历经十年探索和实践，现已发展成为一个以房地产开发为主营业务的上市公司。",
        "集房地产设计、开发、工程监理、销售、物业管理、房地产中介等业务为一体，拥有一级开发资质。",
        "龙虎地产是一家追求卓越、专注品质和细节的专业地产公司，业务领域涉及地产开发、商业运营和物业服务三大板块。",
        "幸福华夏始终坚持以“经济发展、社会和谐、人民幸福”的产业新城为核心产品。经营范围包括对房地产、工业园区及基础设施建设投资；房地产中介服务；提供施工设备服务；企业管理咨询；生物医药研发，科技技术推广、服务。",
        "创融是一家专业从事住宅及商业地产综合开发的企业，公司坚持区域聚焦和高端精品发展战略，产品涵盖高端住宅、别墅、商业、写字楼等多种物业类型。",
        "公司主营业务主要包括以大型购物中心为主体的商业中心投资与运营；五星级及超五星级酒店的开发与运营；商业运营及物业管理；写字楼、公寓和住宅的开发销售在内的四大核心业务板块。",
        "大型国有房地产企业，一级房地产开发资质企业，位居国有房地产企业综合实力前列。",
        "草地集团房地产开发项目遍及很多城市，特别在高层、大型城市综合体及产业园开发领域遥遥领先，此外草地集团在能源、金融、商业、建筑、汽车服务等产业也具有较大规模和较强实力。",
        "目前是最大的新型城镇化住宅开发商，采用集中及标准化的运营模式，业务包含物业发展、建安、装修、物业管理、物业投资、酒店开发和管理等。",
        "百科进入房地产行业后，经过多年的发展，成为国内领先的房地产公司，目前主营业务包括房地产开发和物业服务。",
        "拥有一级开发资质，公司自成立之初，就不断研究掌握房地产开发建设的规律，在多年的开发建设中，建立起标准化、科学化、系统化的质量管理体系，形成了精品开发建设风格，先后获得多项殊荣。",


        //楼盘名字50个
        "Obbevo01", "Obbevo02", "Obbevo03", "Obbevo04", "Obbevo05", "Obbevo06", "Obbevo07", "Obbevo08", "Obbevo09", "Obbevo10",
        "Obbevo11","Obbevo12", "Obbevo13", "Obbevo14", "Obbevo15", "Obbevo16", "Obbevo17", "Obbevo18", "Obbevo19", "Obbevo20",
        "Obbevo21", "Obbevo22", "Obbevo23", "Obbevo24", "Obbevo25", "Obbevo26", "Obbevo27", "Obbevo28", "Obbevo29", "Obbevo30",
        "Obbevo31", "Obbevo32", "Obbevo33", "Obbevo34", "Obbevo35", "Obbevo36", "Obbevo37", "Obbevo38", "Obbevo39", "Obbevo40",
        "Obbevo41", "Obbevo42", "Obbevo43", "Obbevo44", "Obbevo45", "Obbevo46", "Obbevo47", "Obbevo48", "Obbevo49", "Obbevo50",

        //楼盘简介50个
        "楼盘简介1", "楼盘简介2", "楼盘简介3", "楼盘简介4", "楼盘简介5", "楼盘简介6", "楼盘简介7", "楼盘简介8", "楼盘简介9", "楼盘简介10",
        "楼盘简介11","楼盘简介12", "楼盘简介13", "楼盘简介14", "楼盘简介15", "楼盘简介16", "楼盘简介17", "楼盘简介18", "楼盘简介19", "楼盘简介20",
        "楼盘简介21", "楼盘简介22", "楼盘简介23", "楼盘简介24", "楼盘简介25", "楼盘简介26", "楼盘简介27", "楼盘简介28", "楼盘简介29", "楼盘简介30",
        "楼盘简介31", "楼盘简介32", "楼盘简介33", "楼盘简介34", "楼盘简介35", "楼盘简介36", "楼盘简介37", "楼盘简介38", "楼盘简介39", "楼盘简介40",
        "楼盘简介41", "楼盘简介42", "楼盘简介43", "楼盘简介44", "楼盘简介45", "楼盘简介46", "楼盘简介47", "楼盘简介48", "楼盘简介49", "楼盘简介50",

        //设施
        "楼盘二期", "中型地下停车场", "大型地下停车场", "超大型地下停车场", "普通绿化", "人工氧吧", "智能生态", "全民健身项目", "高端健身休闲项目", "尊享会所", "幼儿园", "小学", "中学",
        
        //设施简介
        "二期项目，共100户。",
        "地下停车场，共200停车位。",
        "地下停车场，共300停车位。",
        "地下停车场，共400停车位。",
        "小区中植满树木花草。",
        "布满优秀植物，为居民提供新鲜氧气。",
        "科学方法布局种植树木，形成智能生态，可自我调节。",
        "包含多种全民健身项目，如乒乓球、羽毛球、篮球、足球等。",
        "多种高端健身项目，包括游泳馆、保龄球、网球等。",
        "提供不同的休闲娱乐会所，满足居民的需求。",
        "提供优质教育的幼儿园。",
        "提供优质教育的小学。",
        "提供优质教育的中学。",

        //目标
        "竞拍楼盘的数量达到 3", "竞拍楼盘的数量达到 6", "竞拍楼盘的数量达到 10", "竞拍楼盘的数量达到 14", "竞拍楼盘的数量达到 18", "竞拍楼盘的数量达到 22", "竞拍楼盘的数量达到 27", "竞拍楼盘的数量达到 32", "竞拍楼盘的数量达到 37", "竞拍楼盘的数量达到 42", "竞拍楼盘的数量达到 47", 
        "累计资金达到 250000000", "累计资金达到 5000000000", "累计资金达到 12000000000","累计资金达到 25000000000", 
        "售出的楼盘数量达到 5", "售出的楼盘数量达到 15", "售出的楼盘数量达到 30", "售出的楼盘数量达到 45", 
        "员工数量达到 5", "员工数量达到 10", "员工数量达到 20", "员工数量达到 35",

        //员工50个
        "汪博文", "吴嘉福", "武兴怀", "赵天", "唐坚", "李佳", "彭宋", "万安志", "许飞龙", "松英哲", 
        "侯兴", "赵源", "郝钢", "冯博明", "钱代梅", "毛星辰", "贾苹", "杜飞宇", "田思琪", "吴冰月", 
        "崔谷丝", "陆叶芳", "林晨辰", "范雁菡", "朱可儿", "蔡晗晗", "曹一雯", "曾斯伯", "曾天赋", "陆刚",
        "熊希", "顾姞", "赵清", "吕婷", "许琳", "林娥", "傅爽", "姚凤", "彭舒", "段宜楠",
        "卢森丽", "孙可可", "尹铎", "邓恺乐", "蒋春娇", "宋承", "李蛋", "郑之云", "王建国", "苏贾域子",




        //员工简介
        "工作为人诚恳、有上进心、富有团队合作精神、沟通能力强。",
        "有良好的文化素养，赋有进取心 , 能吃苦、虚心不自大、平易近人、通情分明事理。",
        "学习能力和抗压能力强，能迅速适应新环境。",
        "有组织能力，能处理突发情况；有责任心，真诚热心，脾气温顺，善于与人合作。",
        "性格开朗，认真严谨，善于学习和接受新事物。",
        "工作积极主动，遇事沉着冷静，善于思考，有较强的组织能力和实践能力。",
        "为人坦诚，有责任心，吃苦耐劳，能承受一定的工作压力。",
        "逻辑思维能力、学习能力、自我进取心极强，团结合作能力不错，善于与人相处；喜欢工作中的挑战！",
        "为人诚信开朗，勤奋务实，有较强的适应能力和团体协作能力，富有责任心和正义感。",
        "能恪守以大局为重的原则，愿意服从集体利益的需要，具备奉献精神。",
        "性格开朗活泼，易于相处，有乐观积极向上的人生态度，热爱生活，抗压能力较强。",
        "有较好的沟通能力，遇事冷静、热情、性格较为温婉、平淡。",
        "有良好的文化素养，赋有进取心 , 能吃苦、虚心不自大、平易近人、通情分明事理。",
        "能吃苦耐劳，抗压能力较强，有较强的组织、执行能力和团体协作精神，能迅速的适应各种环境，并融合其中。",
        "大学专业基础扎实，有一定销售经验，热爱销售行业。",
        "有良好的团队组织能力及协作精神，具备良好的人际关系，能承担较大的工作量及较强的工作压力。",
        "为人诚恳，善于沟通、工作效率高、应变能力强；工作积极主动、认真负责，善于与人沟通，有强烈的责任心和团队合作精神，有较强的学习和适应新环境的能力。", 
        "熟悉电子商务网站的运作和推广技巧，具有较强的网络营销的创意策划和整合实施能力。", 
        "在专业上，经过系统性的土木工程专业的学习和训练，具有土木专业的基本理论知识和实践能力，善用土木工程专业相关软件。",
        "丰富的项目经历，个人的组织协调能力及人际沟通能力出色；工作中自己保持严谨的工作态度，严格按照施工要求进行操作，有较强的吃苦耐劳的精神。",
        "良好的人际交往能力和团队管理能力，丰富的社会实践、社团实践经验充分锻炼了人际交往能力和团队管理能力。",
        "善于沟通，做事积极主动，学习能力强，善于沟通，注重团队合作，良好的组织协调能力，较强的分析能力和创造性解决问题的能力。",
        "具有较强的专业理论知识，基础扎实，实践能力强，能在专业领域提出自己的见解。",
        "善于把握用户心理进行传递品牌产品信息，进行线上线下或粉丝活动策划进行营销推广，品牌营销策划能力强。",
        "对互联网行业充满热情，喜欢网络销售，对商业模式有一定的了解，善于整合各种资源进行营销，能使用合适的方法，分析应用策略和盈利模式。",
        "具备销售人员应具有的素质：积极，自信，大胆，沟通力强。专业的产品知识、谈话技巧、商务礼仪。成熟稳重，责任心强，心态稳定，敢于担当重任。",
        "具有良好的谈吐，善于沟通交谈，能准确把握客户心理发掘潜在需求。", 
        "良好的谈吐，善于沟通交谈，能准确把握客户心理发掘潜在需求。6年的销售工作经验，具备丰富的销售技巧和谈判经验。",
        "具备完整的房地产项目销售实战经验，从项目开盘前的筹备工作，到项目开盘，到项目日常销售，办理双证，及物业衔接。", 
        "具备工程预算结算和工程管理的的专业知识，工作细心，责任心强，有敬业精神，能吃苦。",
        "具有较强的管理、协调、分析和解决问题的能力，能协调团队高效完成任务。",
        "具备丰富的项目合同管理、招投标管理及造价管理经验，内务工作经验比较丰富，能担负大中型工程的预决算工程。",
        "诚实守信，具有良好的感恩意识，勤勉务实，注重理论与实践的有效结合，善于创新，拥有优异的创造性思维。责任心强，对待工作尽职尽责，进取意识烈强烈，虚心好学。",
        "负责过两个房地产开发项目的报建手续办理，熟悉房地产行业相关法律法规、相关政策及项目报建的相关流程，实际办理过五证及配套报建和项目后续验收。",
        "6年的销售工作经验，具备丰富的销售技巧和谈判经验。具备完整的房地产项目销售实战经验，从项目开盘前的筹备工作，到项目开盘，到项目日常销售，办理双证，及物业衔接。", 
        "专业技能扎实，懂独立应用CAD制作施工图纸、施工方案、熟练使用相关施工仪器，具有积极的工作态度，能按时完成工作。",
        "专业技能扎实，懂独立应用CAD制作施工图纸、施工方案、熟练使用相关施工仪器，具有积极的工作态度。", 
        "有一定的营销与管理经验，接受能力强，能迅速接受新的理论与技能，不受经验限制。", 
        "工作遇到的各种问题及时发现，分析、处理级力强。对一个团队的执行速度、准确、精度，有着丰富的执行贯彻经验。",
        "5年以上市场经理、市场总监从业经验，具备较强的团队管理和领导能力，优秀的组织策划能力，有大型市场推广活动的成功经验。",
        "近4年的建筑施工监理工作经验，积累了丰富的现场施工经验，熟悉施工中的各个环节；能编制施工方案及施工全套资料整合；能够熟练运用CAD制图。",
        "在专业方面，能熟练使用测量仪器以及相关软件，熟悉施工现场的基本管理，有竣工验收及规划验收相关工作经历，对施工工序和工艺有一定的了解，能够较快的熟悉和胜任工作。",
        "具备充沛的媒体资源、品牌圈层关系网络，能够带领团队高效、有效的完成公司的既定战略目标，且将个人资源充分利用扩大企业知名度，以品牌效应推动营销渠道，以实现价值的最大化。",
        "有良好的品牌营销策划能力和实战经验，有品牌建设成功案例；具备品牌活动策划、新产品开发、品牌资源整合宣传与运作等经验；拥有行业相关媒体合作资源，具备事件公关与大型活动的统筹管理能力。",
        "十年房地产市场营销实战及理论经验，熟悉营销策划、市场拓展、运营招商、物业管理等岗位。",
        "有丰富的客户资源和良好的渠道拓展与管理经验，丰富的市场营销策划和领导经验，具备优秀的市场营销管理理论和品牌营销理论知识。",
        "担任公司3个大型房产项目经理职务，管理16人团队，总面积超120万㎡，施工造价总金额超15亿元。",
        "负责超过5个房产项目总计110万㎡的房产开发项目，以及代建政府项目的现场管理、技术协调。",
        "熟悉房产项目技术工作，作为项目经理，擅长与技术同事沟通，确保施工符合原规划设计，品质与安全保障无忧！",
        "曾经是著名教育机构“新西方”学校的校长，后来因为自己的梦想，转投房地产行业，成为房地产行业资深顾问。",


        "楼盘建造专家Lv.1", "楼盘建造专家Lv.2", "楼盘建造专家Lv.3", "楼盘建造专家Lv.4", "楼盘建造专家Lv.5", 
        "设施建造专家Lv.1", "设施建造专家Lv.2", "设施建造专家Lv.3", "设施建造专家Lv.4", "设施建造专家Lv.5", 
        "竞拍高手", "包工头", "金牌销售Lv.1", "金牌销售Lv.2", "金牌销售Lv.3", "金牌销售Lv.4", "金牌销售Lv.5", 
        "房屋管家Lv.1", "房屋管家Lv.2",
        "楼盘建造速度提升0.5%", "楼盘建造速度提升1%", "楼盘建造速度提升1.5%", "楼盘建造速度提升3%", "楼盘建造速度提升7.5%", 
        "设施建造速度提升0.5%", "设施建造速度提升1%", "设施建造速度提升1.5%", "设施建造速度提升3%", "设施建造速度提升7.5%", 
        "楼盘竞拍花费减少1.5%", "楼盘施工花费减少1.5%",
        "楼盘销售速度提升1%", "楼盘销售速度提升2%", "楼盘销售速度提升3%", "楼盘销售速度提升6%", "楼盘销售速度提升15%", 
        "所有楼盘品质增加50", "所有楼盘品质增加100",
        "无", 
        "未建造", 
        "建造中", 
        "建造完成",
        "二期", 
        "地下停车场", 
        "绿化", 
        "休闲娱乐设施", 
        "学校",
        "神秘能源900", 
        "神秘能源4000", 
        "神秘能源18000", 
        "兑换比例 1：{0}",
        "兑换成功", 
        "已经购买过", 
        "购买成功",
        "购买失败", 
        "保存成功",
        "{0}楼盘的{1}已建造完毕", 
        "，{0}是人们当前喜欢的设施，这批房子肯定大卖",
        "第{0}周", 
        "还需要再等{0}秒", 
        "领取成功",
        "正在购买，请稍等", 
        "正在恢复购买，请稍等", 
        "成功获得分享奖励：{0}神秘能源",
        "欢迎反馈意见和问题，谢谢，你可以通过以下方式联系我们\n\n微信公众号：Dea游戏",
        "本月税收：{0}", 
        "，快去缴税吧！", 
        "共计损失：", 
        "逃税成功",
        "逃税被发现，强制征税并罚款{0}%",
        "(已强制征税，并收缴{0}%的罚款)",
        "未及时交税，已强制征税，并收缴{0}%的罚款",
        "再点{0}次将会删除存档重新开始",
        "查看", "知道了", "正在努力搜索奖励，稍等{0}", "观看", "请输入一个名字",
        "竞拍成功，实际花费减少{0}", 
        "施工完毕，开始销售", 
        "神秘能源不够", 
        "加速成功",
        "资金不够", 
        "支付成功，开始建造了",
        "离开的这段时间:\n售出房子：{0}\n销售额：{1}", 
        "儿子投资{0}成功，赚取了{1}资金。", "儿子投资{0}失败，吸取了经验，下次成功率会增加。",
        "预留", 
        "已完成：{0}", "已成功支付员工的薪水：{0}",
        "员工【{0}】今天早上出门时\n捡了{1}资金，无私的上交给了公司。", 
        "员工【{0}】私自利用公司资金炒股，\n赚了{1}，被你发现后，全部没收。", 
        "公司势头正好，员工【{0}】\n花费{1}购买了一些公司的原始股。",
        "有几个小混混来售楼部捣乱，造成公司的重要数据丢失，",
        "竞争对手派人散布我公司的谣言，动摇了我们的客户，", 
        "一伙犯罪分子经过我们的楼盘时，对我们的楼盘造成损害，",
        "电竞", "餐饮", "电影",
        "公司遭遇不幸，快来看看",
        "人们现在更加喜欢{0}比较多的小区",
        "人们的喜好发生了变化",
        "教训了他们，主动赔偿了损失",
        "想要教训他们，结果他们早就溜了",
        "报警抓了他们，赔偿了我们的损失",
        "报警抓了他们，他们竟然耍赖皮不赔偿",
        "缴税", "逃税", "教训", "报警", "￥6", "￥25", "￥108",
        "爸爸,我想要投资{0}\n需要{1}资金,可以赞助我吗？",
        "儿子拿钱去投资了", 
        "儿子回去好好总结经验了，相信下次会准备更充分",
        "老板，你的楼盘有了新进展，快来看看吧！",
        "预留",
        "分享成功", "分享失败", "取消分享",
        "简体中文", "繁體中文", "English",
        "正在竞拍\u00A0\u00A0", "已经在竞拍一个楼盘了", "该楼盘还未开始竞拍",
        "开始竞拍", "楼盘价格（建议：{0}）", "请输入价格", "价格必须大于{0}，并且小于{1}",
        "楼盘名", 
        "不能再建造设施了", "已经建设了相同的设施", "开始建造", "我的公司",
        "确定要解雇该员工吗？", "成功解雇了",
        "已经兑换过了", "兑换码错误", "兑换成功", 
        "员工足够多了，不需要再招聘了", "人才紧缺，请等待{0}秒再来招聘", 
        "当前没有正在开发的楼盘，快去竞拍吧", 
        "请支付施工费用", "支付费用", 
        "奖励", 
        "{0}楼盘售出了{1}套房子", "已经开发完所有的楼盘，你可以选择重新快速挑战（所有的神秘能源都会保留）", "快速挑战",
        "爸爸相信你",
        "回家读书去",
        "正在建造", "正在销售", "可竞拍", "等待建造", "正在竞拍", "你正在竞拍该楼盘，请稍后", "新楼盘", "赚钱", "已加速",
        "你也可以返回菜单，点击重新挑战，神秘能源都会保留",
        "售价有点高，人们购房的意愿降低了",
        "售价低于市场价，人们购房的意愿空前高涨",
        "售价已更改",
        "公司名已更改",
        "欢迎来到2010年，开始你的房地产巨头之旅吧！", 
        "楼盘设施太少，楼盘销售速度很慢",
        "爸爸！",
        "点击继续", 
        "你开设工厂，积攒了一些资金。当下正是进入房地产行业的好时机，你毅然决然将所有资金拿出，转投房地产。前方一切都是未知，你需要去竞拍、建设、销售，并且设定房价，也许未来城市的房价走向由你来决定。除此之外，你还需要招聘员工、处理突发事件，来确保公司更好的经营。现在，请开始你的表演吧！欢迎来到2010年，开始你的房地产巨头之旅吧！", 
        "优秀的人才可以让建造速度更快、销售效果更好，甚至让你的楼盘更受欢迎。", 
        "报告老板！您的楼盘有了新的进展，快来看看吧。", 
        "将要在两周后缴税，请预留足够的资金，税收比例：{0}%", 
        "人品爆发，获得{0}个神秘能源", 
        "平均价格", "城市均价", "房价多少由你决定，快来玩这个游戏做个房地产巨头吧！", 
        "分享给朋友", "分享到朋友圈", 
        "鉴于你以良心的价格出售了多套房屋，有关部门决定未来{0}分钟的税收减少{1}%。",
        "鉴于你以离谱的价格出售了多套房屋，拉高了本市的房价，有关部门决定未来{0}分钟有关你的花销将增加{1}%。",
        "再休息一下，一会儿再去赚钱吧。",
        "你的资金少于{0}，无法去拼手气",
        "去澳门拼手气，运气不错，赢了{0}。",
        "去澳门拼手气时运气不佳，带的钱全输光了，输了{0}。",
        "受邀出席重要活动，发表了关于自己管理公司的演讲，收到了{0}酬劳。",
        "暂时没有动态",
        "你还没有自己的楼盘，快去竞拍吧！",
        "月薪",
        "增加小区设施能让房子品质更高，卖得更好",
        "楼盘设施太少，楼盘销售速度很慢",
        "连续缴税{0}月，获得了政府的奖励：{1}神秘能源，继续做及时纳税的好企业吧！",
        "\n楼盘品质提高了，建议重新定价",
        "点击可竞拍的楼盘，前去竞拍",
        "竞拍需要等待一会儿，利用等待的时间，赚些钱吧", 
        "支付施工费用后才能开始建造，快支付吧！",
        "现在你可以建造一些设施来增加楼盘品质",
        "即使关闭游戏楼盘也会持续建造，建造完毕即可开始售卖。现在去竞拍下一个楼盘吧。",
        "竞拍这个楼盘",
        "你可以在菜单中分享游戏或联系我们。"
        ,"城市對噪音有控制，不允许同时有太多大楼施工",
        "品质",
        "一级安全系统", "二级安全系统", "三级安全系统", "一级安全系统，实行日常监控、巡逻。", "二级安全系统，具有严密的安全网络来保护小区居民。", "三级安全系统，属于人工智能安全系统，时刻保护居民安全。",
        "独立开发者：自己开发游戏，称霸畅销榜，收获百万支持者！", "人工智能时代：探索黑科技，控制科技公司，掌握全球命脉。", "去下载",
        "你确定要拆除该楼盘的{0}设施吗？", "已经有居民入住了，有关部门告诉你：不许强拆！", "点击设施可以选择拆除", 
        "聘用", "成功聘用了这位人才", "有一位高级人才前来求职。",
        "比特币已经挖空了",
        "当前网络不可用，请检查是否连接了可用的Wifi或移动网络（如果都已开启，请在设置中检查是否允许‘房地产巨头’使用无线网络）",
        "万", "亿", "(销售+投资)", "有楼盘可竞拍", "加载中", "新游戏",
        "未来{0}分钟的税收减少{1}%",
        "未来{0}分钟有关你的花销将增加{1}%"
        ,
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留",
    
    }
    ,

    //繁体中文1
    new string[]{"房地產巨頭","開始遊戲","切換語言 Language", "重新開始", "月收入", "累計總收入","房地產商排名", "售出房子", "改名", "樓盤" , 
                     "員工", "目標", "排名", "菜單", "消息", "兒子" , "公司名", "確定", "取消", "點擊這裡輸入", "競拍樓盤", "關閉", "預計競拍價格", "正在競拍", 
                     "即將開始競拍", "價格", "調整", "售出房子", "收入", "添加設施", "加速", "樓盤名稱", "招聘", "你現在沒有員工，快去招聘吧！","等級","解僱", "人才市場中臥虎藏龍，同時平庸之輩也有不少，期待你能招聘到真正的人才！","正在招聘……","名字", "同意", "拒絕", "觀看", "領取", "看完廣告，可獲得神秘能源", "音樂", "音效", "每10秒自動保存","保存遊戲","排行榜","分享有禮", "去評分", "關注有禮","聯繫我們", "返回菜單", "分享", "今天已獲得", "前{0}天，每天分享可獲得{1}神秘能源","去Appstore為我們的遊戲評分吧！感謝支持！","可獲得：" ,"去評分", "領取獎勵", "關注微信公眾號“Dea遊戲”", "獲取兌換碼" , "可兌換：", "過期", "已解決", "已完成","房地產商排名","我的樓盤排名","排名","資金：","銷售額：", "貨幣兌換", "兌換", "移動滑塊設置要兌換的神秘能源數量，兌換比例每年增長一次",

        "太禾", "崢嶸地產","銀科地產","雅居","月光城","世冒","旭日","新誠","綠橙","銀地","富里地產","龍虎地產","幸福華夏","創融","萬噠","寶麗","草地","碧碧園","百科","恆小",
        //楼盘简介
        "一家在地產、金融、文化等領域多元發展的大型知名上市公司。",
        "以房地產開發為主業，業務涉及住宅地產、商業地產、路橋投資、圍墾建設、商業運營、酒店投資、教育投資、水產養殖等八大領域。",
        "經過多年發展，已經成為一家以房地產開發為主業，以五星級酒店、園林、門窗及物業管理等為輔業的大型企業集團。",
        "以房地產開發、經營為主，公司的業務包括房地產開發、物業管理及室內裝修。",
        "以“做最受尊敬的成長性企業”為目標，構建了涵蓋教育、酒店、旅遊、房地產、金融、投資等產業的多元結構。",
        "多年來一直致力於房地產、旅遊、酒店、百貨、進出口貿易等多個領域，實力雄厚、業績卓著。",
        "集房地產開發、建築施工、物業管理於一體，具有一級開發資質。",
        "公司經營範圍包括房地產開發。實業投資；室內外裝璜，託管範圍內房屋及配套設施和場地的管理等。",
        "國內知名的房地產企業之一，專注開發系列城市優質房產品，具有一級開發資質。",
        "秉承“用心做事，誠信為人”的企業精神，逐步形成了地產開發業務的核心競爭優勢。歷經十年探索和實踐，現已發展成為一個以房地產開發為主營業務的上市公司。",
        "集房地產設計、開發、工程監理、銷售、物業管理、房地產中介等業務為一體，擁有一級開發資質。",
        "龍虎地產是一家追求卓越、專注品質和細節的專業地產公司，業務領域涉及地產開發、商業運營和物業服務三大板塊。",
        "幸福華夏始終堅持以“經濟發展、社會和諧、人民幸福”的產業新城為核心產品。經營範圍包括對房地產、工業園區及基礎設施建設投資；房地產中介服務；提供施工設備服務；企業管理諮詢；生物醫藥研發，科技技術推廣、服務。",
        "創融是一家專業從事住宅及商業地產綜合開發的企業，公司堅持區域聚焦和高端精品發展戰略，產品涵蓋高端住宅、別墅、商業、寫字樓等多種物業類型。",
        "公司主營業務主要包括以大型購物中心為主體的商業中心投資與運營；五星級及超五星級酒店的開發與運營；商業運營及物業管理；寫字樓、公寓和住宅的開發銷售在內的四大核心業務板塊。",
        "大型國有房地產企業，一級房地產開發資質企業，位居國有房地產企業綜合實力前列。",
        "草地集團房地產開發項目遍及很多城市，特別在高層、大型城市綜合體及產業園開發領域遙遙領先，此外草地集團在能源、金融、商業、建築、汽車服務等產業也具有較大規模和較強實力。",
        "目前是最大的新型城鎮化住宅開發商，採用集中及標準化的運營模式，業務包含物業發展、建安、裝修、物業管理、物業投資、酒店開發和管理等。",
        "百科進入房地產行業後，經過多年的發展，成為國內領先的房地產公司，目前主營業務包括房地產開發和物業服務。",
        "擁有一級開發資質，公司自成立之初，就不斷研究掌握房地產開發建設的規律，在多年的開發建設中，建立起標準化、科學化、系統化的質量管理體系，形成了精品開發建設風格，先後獲得多項殊榮。",
        //楼盘名字
        "Obbevo01","Obbevo02","Obbevo03","Obbevo04","Obbevo05","Obbevo06","Obbevo07","Obbevo08","Obbevo09","Obbevo10",
        "Obbevo11","Obbevo12","Obbevo13","Obbevo14","Obbevo15","Obbevo16","Obbevo17","Obbevo18","Obbevo19","Obbevo20",
        "Obbevo21","Obbevo22","Obbevo23","Obbevo24","Obbevo25","Obbevo26","Obbevo27","Obbevo28","Obbevo29","Obbevo30",
        "Obbevo31","Obbevo32","Obbevo33","Obbevo34","Obbevo35","Obbevo36","Obbevo37","Obbevo38","Obbevo39","Obbevo40",
        "Obbevo41","Obbevo42","Obbevo43","Obbevo44","Obbevo45","Obbevo46","Obbevo47","Obbevo48","Obbevo49","Obbevo50",

        //楼盘简介
        "樓盤簡介1","樓盤簡介2","樓盤簡介3","樓盤簡介4","樓盤簡介5","樓盤簡介6","樓盤簡介7","樓盤簡介8","樓盤簡介9","樓盤簡介10",
        "樓盤簡介11","樓盤簡介12","樓盤簡介13","樓盤簡介14","樓盤簡介15","樓盤簡介16","樓盤簡介17","樓盤簡介18","樓盤簡介19","樓盤簡介20",
        "樓盤簡介21","樓盤簡介22","樓盤簡介23","樓盤簡介24","樓盤簡介25","樓盤簡介26","樓盤簡介27","樓盤簡介28","樓盤簡介29","樓盤簡介30",
        "樓盤簡介31","樓盤簡介32","樓盤簡介33","樓盤簡介34","樓盤簡介35","樓盤簡介36","樓盤簡介37","樓盤簡介38","樓盤簡介39","樓盤簡介40",
        "樓盤簡介41","樓盤簡介42","樓盤簡介43","樓盤簡介44","樓盤簡介45","樓盤簡介46","樓盤簡介47","樓盤簡介48","樓盤簡介49","樓盤簡介50",

        //设施
        "樓盤二期", "中型地下停車場", "大型地下停車場", "超大型地下停車場", "普通綠化", "人工氧吧","智能生態", "全民健身項目", "高端健身休閒項目","尊享會所", "幼兒園", "小學", "中學",

        //设施简介
        "二期項目，共100戶。",
        "地下停車場，共200停車位。",
        "地下停車場，共300停車位。",
        "地下停車場，共400停車位。",
        "小區中植滿樹木花草。",
        "佈滿優秀植物，為居民提供新鮮氧氣。",
        "科學方法佈局種植樹木，形成智能生態，可自我調節。",
        "包含多種全民健身項目，如乒乓球、羽毛球、籃球、足球等。",
        "多種高端健身項目，包括游泳館、保齡球、網球等。",
        "提供不同的休閒娛樂會所，滿足居民的需求。",
        "提供優質教育的幼兒園。",
        "提供優質教育的小學。",
        "提供優質教育的中學。",

        //目标
        "競拍樓盤的數量達到 3", "競拍樓盤的數量達到 6", "競拍樓盤的數量達到 10", "競拍樓盤的數量達到 14", "競拍樓盤的數量達到 18", "競拍樓盤的數量達到 22", "競拍樓盤的數量達到 27", "競拍樓盤的數量達到 32", "競拍樓盤的數量達到 37", "競拍樓盤的數量達到 42", "競拍樓盤的數量達到 47", 
        "累計資金達到 250000000", "累計資金達到 5000000000", "累計資金達到 12000000000","累計資金達到 25000000000", 
        "售出的樓盤數量達到 5", "售出的樓盤數量達到 15", "售出的樓盤數量達到 30", "售出的樓盤數量達到 45", 
        "員工數量達到 5", "員工數量達到 10", "員工數量達到 20", "員工數量達到 35",
        //员工名字
        "汪博文", "吳嘉福", "武興懷", "趙天", "唐堅", "李佳", "彭宋", "萬安志", "許飛龍", "松英哲", 
        "侯興", "趙源", "郝鋼", "馮博明", "錢代梅", "毛星辰", "賈蘋", "杜飛宇", "田思琪", "吳冰月", 
        "崔谷絲", "陸葉芳", "林晨辰", "範雁菡", "朱可兒", "蔡晗晗", "曹一雯", "曾斯伯", "曾天賦", "陸剛",
        "熊希", "顧姞", "趙清", "呂婷", "許琳", "林娥", "傅爽", "姚鳳", "彭舒", "段宜楠",
        "盧森麗", "孫可可", "尹鐸", "鄧愷樂", "蔣春嬌", "宋承", "李蛋", "鄭之雲", "王建國", "蘇賈域子",

        //员工简介
        "工作為人誠懇、有上進心、富有團隊合作精神、溝通能力強。",
        "有良好的文化素養，賦有進取心 , 能吃苦、虛心不自大、平易近人、通情分明事理。",
        "學習能力和抗壓能力強，能迅速適應新環境。",
        "有組織能力，能處理突發情況；有責任心，真誠熱心，脾氣溫順，善於與人合作。",
        "性格開朗，認真嚴謹，善於學習和接受新事物。",
        "工作積極主動，遇事沉著冷靜，善於思考，有較強的組織能力和實踐能力。",
        "為人坦誠，有責任心，吃苦耐勞，能承受一定的工作壓力。",
        "邏輯思維能力、學習能力、自我進取心極強，團結合作能力不錯，善於與人相處；喜歡工作中的挑戰！",
        "為人誠信開朗，勤奮務實，有較強的適應能力和團體協作能力，富有責任心和正義感。",
        "能恪守以大局為重的原則，願意服從集體利益的需要，具備奉獻精神。",
        "性格開朗活潑，易於相處，有樂觀積極向上的人生態度，熱愛生活，抗壓能力較強。",
        "有較好的溝通能力，遇事冷靜、熱情、性格較為溫婉、平淡。",
        "有良好的文化素養，賦有進取心 , 能吃苦、虛心不自大、平易近人、通情分明事理。",
        "能吃苦耐勞，抗壓能力較強，有較強的組織、執行能力和團體協作精神，能迅速的適應各種環境，並融合其中。",
        "大學專業基礎紮實，有一定銷售經驗，熱愛銷售行業。",
        "有良好的團隊組織能力及協作精神，具備良好的人際關係，能承擔較大的工作量及較強的工作壓力。",
        "為人誠懇，善於溝通、工作效率高、應變能力強；工作積極主動、認真負責，善於與人溝通，有強烈的責任心和團隊合作精神，有較強的學習和適應新環境的能力。", 
        "熟悉電子商務網站的運作和推廣技巧，具有較強的網絡營銷的創意策劃和整合實施能力。", 
        "在專業上，經過系統性的土木工程專業的學習和訓練，具有土木專業的基本理論知識和實踐能力，善用土木工程專業相關軟件。",
        "豐富的項目經歷，個人的組織協調能力及人際溝通能力出色；工作中自己保持嚴謹的工作態度，嚴格按照施工要求進行操作，有較強的吃苦耐勞的精神。",
        "良好的人際交往能力和團隊管理能力，豐富的社會實踐、社團實踐經驗充分鍛煉了人際交往能力和團隊管理能力。",
        "善於溝通，做事積極主動，學習能力強，善於溝通，注重團隊合作，良好的組織協調能力，較強的分析能力和創造性解決問題的能力。",
        "具有較強的專業理論知識，基礎紮實，實踐能力強，能在專業領域提出自己的見解。",
        "善於把握用戶心理進行傳遞品牌產品信息，進行線上線下或粉絲活動策劃進行營銷推廣，品牌營銷策劃能力強。",
        "對互聯網行業充滿熱情，喜歡網絡銷售，對商業模式有一定的了解，善於整合各種資源進行營銷，能使用合適的方法，分析應用策略和盈利模式。",
        "具備銷售人員應具有的素質：積極，自信，大膽，溝通力強。專業的產品知識、談話技巧、商務禮儀。成熟穩重，責任心強，心態穩定，敢於擔當重任。",
        "具有良好的談吐，善於溝通交談，能準確把握客戶心理髮掘潛在需求。", 
        "良好的談吐，善於溝通交談，能準確把握客戶心理髮掘潛在需求。6年的銷售工作經驗，具備豐富的銷售技巧和談判經驗。",
        "具備完整的房地產項目銷售實戰經驗，從項目開盤前的籌備工作，到項目開盤，到項目日常銷售，辦理雙證，及物業銜接。", 
        "具備工程預算結算和工程管理的的專業知識，工作細心，責任心強，有敬業精神，能吃苦。",
        "具有較強的管理、協調、分析和解決問題的能力，能協調團隊高效完成任務。",
        "具備豐富的項目合同管理、招投標管理及造價管理經驗，內務工作經驗比較豐富，能擔負大中型工程的預決算工程。",
        "誠實守信，具有良好的感恩意識，勤勉務實，注重理論與實踐的有效結合，善於創新，擁有優異的創造性思維。責任心強，對待工作盡職盡責，進取意識烈強烈，虛心好學。",
        "負責過兩個房地產開發項目的報建手續辦理，熟悉房地產行業相關法律法規、相關政策及項目報建的相關流程，實際辦理過五證及配套報建和項目後續驗收。",
        "6年的銷售工作經驗，具備豐富的銷售技巧和談判經驗。具備完整的房地產項目銷售實戰經驗，從項目開盤前的籌備工作，到項目開盤，到項目日常銷售，辦理雙證，及物業銜接。", 
        "專業技能紮實，懂獨立應用CAD製作施工圖紙、施工方案、熟練使用相關施工儀器，具有積極的工作態度，能按時完成工作。",
        "專業技能紮實，懂獨立應用CAD製作施工圖紙、施工方案、熟練使用相關施工儀器，具有積極的工作態度。", 
        "有一定的營銷與管理經驗，接受能力強，能迅速接受新的理論與技能，不受經驗限制。", 
        "工作遇到的各種問題及時發現，分析、處理級力強。對一個團隊的執行速度、準確、精度，有著豐富的執行貫徹經驗。",
        "5年以上市場經理、市場總監從業經驗，具備較強的團隊管理和領導能力，優秀的組織策劃能力，有大型市場推廣活動的成功經驗。",
        "近4年的建築施工監理工作經驗，積累了豐富的現場施工經驗，熟悉施工中的各個環節；能編制施工方案及施工全套資料整合；能夠熟練運用CAD製圖。",
        "在專業方面，能熟練使用測量儀器以及相關軟件，熟悉施工現場的基本管理，有竣工驗收及規劃驗收相關工作經歷，對施工工序和工藝有一定的了解，能夠較快的熟悉和勝任工作。",
        "具備充沛的媒體資源、品牌圈層關係網絡，能夠帶領團隊高效、有效的完成公司的既定戰略目標，且將個人資源充分利用擴大企業知名度，以品牌效應推動營銷渠道，以實現價值的最大化。",
        "有良好的品牌營銷策劃能力和實戰經驗，有品牌建設成功案例；具備品牌活動策劃、新產品開發、品牌資源整合宣傳與運作等經驗；擁有行業相關媒體合作資源，具備事件公關與大型活動的統籌管理能力。",
        "十年房地產市場營銷實戰及理論經驗，熟悉營銷策劃、市場拓展、運營招商、物業管理等崗位。",
        "有豐富的客戶資源和良好的渠道拓展與管理經驗，豐富的市場營銷策劃和領導經驗，具備優秀的市場營銷管理理論和品牌營銷理論知識。",
        "擔任公司3個大型房產項目經理職務，管理16人團隊，總面積超120萬㎡，施工造價總金額超15億元。",
        "負責超過5個房產項目總計110萬㎡的房產開發項目，以及代建政府項目的現場管理、技術協調。",
        "熟悉房產項目技術工作，作為項目經理，擅長與技術同事溝通，確保施工符合原規劃設計，品質與安全保障無憂！",
        "曾經是著名教育機構“新西方”學校的校長，後來因為自己的夢想，轉投房地產行業，成為房地產行業資深顧問。",


        "樓盤建造專家Lv.1", "樓盤建造專家Lv.2", "樓盤建造專家Lv.3", "樓盤建造專家Lv.4", "樓盤建造專家Lv.5", 
        "設施建造專家Lv.1", "設施建造專家Lv.2", "設施建造專家Lv.3", "設施建造專家Lv.4", "設施建造專家Lv.5", 
        "競拍高手", "包工頭", "金牌銷售Lv.1", "金牌銷售Lv.2", "金牌銷售Lv.3", "金牌銷售Lv.4", "金牌銷售Lv.5", 
        "房屋管家Lv.1", "房屋管家Lv.2",
        "樓盤建造速度提升0.5%", "樓盤建造速度提升1%", "樓盤建造速度提升1.5%", "樓盤建造速度提升3%", "樓盤建造速度提升7.5%", 
        "設施建造速度提升0.5%", "設施建造速度提升1%", "設施建造速度提升1.5%", "設施建造速度提升3%", "設施建造速度提升7.5%", 
        "樓盤競拍花費減少1.5%", "樓盤施工花費減少1.5%",
        "樓盤銷售速度提升1%", "樓盤銷售速度提升2%", "樓盤銷售速度提升3%", "樓盤銷售速度提升6%", "樓盤銷售速度提升15%", 
        "所有樓盤品質增加50", "所有樓盤品質增加100", 
        "無", 
        "未建造", 
        "建造中", 
        "建造完成",
        "二期", 
        "地下停車場", 
        "綠化", 
        "休閒娛樂設施", 
        "學校",
        "神秘能源900", 
        "神秘能源4000", 
        "神秘能源18000", 
        "兌換比例 1：{0}",
        "兌換成功", 
        "已經購買過", 
        "購買成功",
        "購買失敗", 
        "保存成功",
        "{0}樓盤的{1}已建造完畢", 
        "，{0}是人們當前喜歡的設施，這批房子肯定大賣",
        "第{0}週", 
        "還需要再等{0}秒", 
        "領取成功",
        "正在購買，請稍等", 
        "正在恢復購買，請稍等",
        "成功獲得分享獎勵：{0}神秘能源",
        "歡迎反饋意見和問題，謝謝，你可以通過以下方式聯繫我們\n\n微信公眾號：Dea遊戲",
        "本月稅收：{0}", 
        "，快去繳稅吧！", 
        "共計損失：", 
        "逃稅成功",
        "逃稅被發現，強制徵稅併罰款{0}%",
        "(已強制徵稅，並收繳{0}%的罰款)",
        "未及時交稅，已強制徵稅，並收繳{0}%的罰款",
        "再點{0}次將會刪除存檔重新開始",
        "查看", "知道了", "正在努力搜索獎勵，稍等{0}", "觀看",
        "請輸入一個名字",
        "競拍成功，實際花費減少{0}", 
        "施工完畢，開始銷售", 
        "神秘能源不夠", 
        "加速成功",
        "資金不夠", 
        "支付成功，開始建造了",
        "離開的這段時間:\n售出房子：{0}\n銷售額：{1}",
        "兒子投資{0}成功，賺取了{1}資金。", "兒子投資{0}失敗，吸取了經驗，下次成功率會增加。",
        "預留", 
        "已完成：{0}", "已成功支付員工的薪水：{0}",
        "員工【{0}】今天早上出門時\n撿了{1}資金，無私的上交給了公司。",
        "員工【{0}】私自利用公司資金炒股，\n賺了{1}，被你發現後，全部沒收。", 
        "公司勢頭正好，員工【{0}】\n花費{1}購買了一些公司的原始股。",
        "有幾個小混混來售樓部搗亂，造成公司的重要數據丟失，",
        "競爭對手派人散佈我公司的謠言，動搖了我們的客戶，", 
        "一夥犯罪分子經過我們的樓盤時，對我們的樓盤造成損害，",
        "電競", "餐飲", "電影",
        "公司遭遇不幸，快來看看",
        "人們現在更加喜歡{0}比較多的小區",
        "人們的喜好發生了變化",
        "教訓了他們，主動賠償了損失",
        "想要教訓他們，結果他們早就溜了",
        "報警抓了他們，賠償了我們的損失",
        "報警抓了他們，他們竟然耍賴皮不賠償",
        "繳稅", "逃稅", "教訓", "報警", "￥6", "￥25", "￥108",
        "爸爸,我想要投資{0}\n需要{1}資金,可以贊助我嗎？",
        "兒子拿錢去投資了", 
        "兒子回去好好總結經驗了，相信下次會準備更充分",
        "老闆，你的樓盤有了新進展，快來看看吧！",
        "預留",
        "分享成功","分享失敗", "取消分享",
        "簡體中文","繁體中文","English",
        "正在競拍\u00A0\u00A0","已經在競拍一個樓盤了","該樓盤還未開始競拍", 
        "開始競拍","樓盤價格（建議：{0}）","請輸入價格","價格必須大於{0}，並且小於{1}", 
        "樓盤名", 
        "不能再建造設施了", "已經建設了相同的設施", "開始建造", "我的公司",
        "確定要解僱該員工嗎？","成功解雇了",
        "已經兌換過了",  "兌換碼錯誤", "兌換成功",
        "員工足夠多了，不需要再招聘了", "人才緊缺，請等待{0}秒再來招聘",
        "當前沒有正在開發的樓盤，快去競拍吧",  
        "請支付施工費用", "支付費用",
        "獎勵", 
        "{0}樓盤售出了{1}套房子", 
        "已經開發完所有的樓盤，你可以選擇重新快速挑戰（所有的神秘能源都會保留）",
        "快速挑戰",
        "爸爸相信你",
        "回家讀書去",
        "正在建造", "正在銷售", "可競拍", "等待建造", "正在競拍", "你正在競拍該樓盤，請稍後", "新樓盤", "賺錢", "已加速",
        "你也可以返回菜單，點擊重新挑戰，神秘能源都會保留",
        "售價有點高，人們購房的意願降低了",
        "售價低於市場價，人們購房的意願空前高漲",
        "售價已更改",
        "公司名已更改",
        "歡迎來到2010年，開始你的房地產巨頭之旅吧！", 
        "樓盤設施太少，樓盤銷售速度很慢",
        "爸爸！",
        "點擊繼續", 
        "你開設工廠，積攢了一些資金。當下正是進入房地產行業的好時機，你毅然決然將所有資金拿出，轉投房地產。前方一切都是未知，你需要去競拍、建設、銷售，並且設定房價，也許未來城市的房價走向由你來決定。除此之外，你還需要招聘員工、處理突發事件，來確保公司更好的經營。現在，請開始你的表演吧！歡迎來到2010年，開始你的房地產巨頭之旅吧！", 
        "優秀的人才可以讓建造速度更快、銷售效果更好，甚至讓你的樓盤更受歡迎。", 
        "報告老闆！您的樓盤有了新的進展，快來看看吧。", 
        "將要在兩週後繳稅，請預留足夠的資金，稅收比例：{0}%", 
        "人品爆發，獲得{0}個神秘能源", 
        "平均價格", "城市均價", "房價多少由你決定，快來玩這個遊戲做個房地產巨頭吧！", 
        "分享給朋友", "分享到朋友圈", 
        "鑑於你以良心的價格出售了多套房屋，有關部門決定未來{0}分鐘的稅收減少{1}%。",
        "鑑於你以離譜的價格出售了多套房屋，拉高了本市的房價，有關部門決定未來{0}分鐘有關你的花銷將增加{1}%。",
        "再休息一下，一會兒再去賺錢吧。",
        "你的資金少於{0}，無法去拼手氣",
        "去澳門拼手氣，運氣不錯，贏了{0}。",
        "去澳門拼手氣時運氣不佳，帶的錢全輸光了，輸了{0}。",
        "受邀出席重要活動，發表了關於自己管理公司的演講，收到了{0}酬勞。",
        "暫時沒有動態",
        "你還沒有自己的樓盤，快去競拍吧！",
        "月薪",
        "增加小區設施能讓房子品質更高，賣得更好",
        "樓盤設施太少，樓盤銷售速度很慢",
        "連續繳稅{0}月，獲得了政府的獎勵：{1}神秘能源，繼續做及時納稅的好企業吧！",
        "\n樓盤品質提高了，建議重新定價",
        "點擊可競拍的樓盤，前去競拍",
        "競拍需要等待一會兒，利用等待的時間，賺些錢吧", 
        "支付施工費用後才能開始建造，快支付吧！",
        "現在你可以建造一些設施來增加樓盤品質",
        "即使關閉遊戲樓盤也會持續建造，建造完畢即可開始售賣。現在去競拍下一個樓盤吧。",
        "競拍這個樓盤",
        "你可以在菜單中分享遊戲或聯繫我們。",
        "城市对噪音有控制，不允许同时有太多大楼施工",
        "品質",
        "一級安全系統", "二級安全系統", "三級安全系統", "一級安全系統，實行日常監控、巡邏。", "二級安全系統，具有嚴密的安全網絡來保護小區居民。", "三級安全系統，屬於人工智能安全系統，時刻保護居民安全。",
        "獨立開發者：自己開發遊戲，稱霸暢銷榜，收穫百萬支持者！", "人工智能時代：探索黑科技，控制科技公司，掌握全球命脈。", "去下載",
        "你確定要拆除該樓盤的{0}設施嗎？", "已經有居民入住了，有關部門告訴你：不許強拆！", "點擊設施可以選擇拆除", 
        "聘用", "成功聘用了這位人才", "有一位高級人才前來求職。",
        "比特幣已經挖空了",
        "當前網絡不可用，請檢查是否連接了可用的Wifi或移動網絡（如果都已開啟，請在設置中檢查是否允許‘房地產巨頭’使用無線網絡）",
        "萬", "億", "(銷售+投資)", "有樓盤可競拍", "加載中", "新遊戲",
        "未來{0}分鐘的稅收減少{1}%",
        "未來{0}分鐘有關你的花銷將增加{1}%"
        ,
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留","预留","预留","预留",
        "预留","预留","预留","预留","预留","预留","预留",
    
        
    },

    //English2
    new string[]{ "CITY REAL ESTATE TYCOON", "Start", "切换语言 Language", "Restart", "Monthly income", "Total Income", "Company", "Quantity Sold", "Rename", "BUILDING",
                     "EMPLOYEE", "GOAL", "RANKING", "MENU", "NEWS", "SON", "Company Name", "Ok", "Cancel", "Click here to enter", "Auction", "Close", "Expected Bid Price", "Being auctioned",
                     "Waiting for auction", "Price", "Change", "Quantity Sold", "Income", "Add Facility", "Accelerate", "Building Name", "Hire", "Go hiring!" ,"Level", "Fire","There are a lot of real talent in the job market, but at the same time there are many mediocre people.","Recruiting", "Name", "Ok", "No","Watch", "Get", "Watch the ad, you can get the energy.", "Music", "Sound", "Automatically save game every 10 seconds","Save","Ranking","Share", "Rate us", "Follow us","Contact us", "Back", "Share", "You have been rewarded today.","The first {0} days, every day you can get {1} energy by sharing the game with friends.","Go to Appstore and rate our game! Thanks for your support!","Can get:" ,"Rate us", "Get reward", "關注微信公眾號“Dea遊戲”", "獲取兌換碼" , "可兌換：", "Expired", "Solved", "Finished","Company Ranking","Buildings Ranking","Ranking","Money:","Sales:", "Exchange money", "Exchange", "Move the slider to set the amount of energy to be exchanged, the exchange rate increases every year.",

        "Too Wo", "Zhengrong real estate","Silver Branch real estate","Yaju","Moonlight City","World run","Rising sun","New sincere","Green orange","Silver ground","Fuli real estate","Dragon and Tiger real estate","Happy Chinese","Create financial","Wan da","Polaroid","Grassland","Bi Bi Garden","Encyclopedia","Constantly small",


        //楼盘简介
        "A well-known large-scale listed company in the real estate, finance, culture and other fields diversified development.",
        "With real estate development as the main business, the business involves residential real estate, commercial real estate, road and bridge investment, reclamation construction, commercial operation, hotel investment, education investment, aquaculture and other eight fields.",
        "After years of development, it has become a large-scale enterprise group that takes real estate development as its main business and five-star hotels, gardens, windows and doors and property management as its auxiliary businesses.",
        "In real estate development, management, the company's business, including real estate development, property management and interior decoration.",
        "With the goal of being the most respected and growing enterprise, we have constructed a diversified structure covering education, hospitality, tourism, real estate, finance, investment and other industries.",
        "Over the years has been committed to real estate, tourism, hotels, department stores, import and export trade and other fields, the strength of outstanding performance.",
        "Set real estate development, construction, property management in one, with a development qualification.",
        "The company's business scope includes real estate development. Industrial investment; indoor and outdoor decoration, hosting the housing and supporting facilities and venue management.",
        "One of the well-known real estate companies, focusing on the development of a series of urban quality real estate products, with a development qualification.",
        "Adhering to the hard work, honesty entrepreneurial spirit, and gradually formed a real estate development business core competitive advantage. After ten years of exploration and practice, it has now developed into a listed company focusing on real estate development.",
        "Set real estate design, development, engineering supervision, sales, property management, real estate agency business as one, with a development qualification.",
        "Longhu Real Estate is a professional real estate company that strives for excellence and focuses on quality and detail. Its business scope covers real estate development, commercial operation and property services.",
        "Happiness China always adhere to the economic development, social harmony, people's happiness, the industry Metro as the core product. Business scope includes real estate, industrial parks and infrastructure construction investment; real estate intermediary services; provision of construction equipment services; business management consulting; biomedical research and development, technology promotion, services.",
        "Chuangrong is a company that specializes in comprehensive development of residential and commercial real estate. The company insists on regional focus and high-end boutique development strategy. Its products include high-end residential, villa, commercial and office buildings and other property types.",
        "The main business of the company mainly includes the investment and operation of commercial centers mainly consisting of large shopping centers; the development and operation of five-star and super-five-star hotels; commercial operation and property management; the development and sales of offices, apartments and residences Four core business segments.",
        "Large-scale state-owned real estate enterprises, a real estate development and qualified enterprises, ranking the comprehensive strength of state-owned real estate enterprises in the forefront.",
        "Grassland Group real estate development projects in many cities, especially in the high-rise, large-scale urban complex and industrial park development leader in the field, in addition Grassland Group in the energy, finance, commerce, construction, automobile services and other industries also have a larger scale and stronger .",
        "It is currently the largest developer of new urban residential housing with a centralized and standardized operating model that includes property development, construction and maintenance, property management, property investment, hotel development and management.",
        "Encyclopedia into the real estate industry, after years of development, become the leading real estate company, the current main business, including real estate development and property services.",
        "Have a development qualification, the company since its inception, we continue to study and grasp the laws of real estate development and construction, in many years of development and construction, establish a standardized, scientific and systematic quality management system, formed a boutique development and construction style, Has won a number of awards.",
        //楼盘名字
        "Obbevo01","Obbevo02","Obbevo03","Obbevo04","Obbevo05","Obbevo06","Obbevo07","Obbevo08","Obbevo09","Obbevo10",
        "Obbevo11","Obbevo12","Obbevo13","Obbevo14","Obbevo15","Obbevo16","Obbevo17","Obbevo18","Obbevo19","Obbevo20",
        "Obbevo21","Obbevo22","Obbevo23","Obbevo24","Obbevo25","Obbevo26","Obbevo27","Obbevo28","Obbevo29","Obbevo30",
        "Obbevo31","Obbevo32","Obbevo33","Obbevo34","Obbevo35","Obbevo36","Obbevo37","Obbevo38","Obbevo39","Obbevo40",
        "Obbevo41","Obbevo42","Obbevo43","Obbevo44","Obbevo45","Obbevo46","Obbevo47","Obbevo48","Obbevo49","Obbevo50",
        //楼盘简介
        "樓盤簡介1","樓盤簡介2","樓盤簡介3","樓盤簡介4","樓盤簡介5","樓盤簡介6","樓盤簡介7","樓盤簡介8","樓盤簡介9","樓盤簡介10",
        "樓盤簡介11","樓盤簡介12","樓盤簡介13","樓盤簡介14","樓盤簡介15","樓盤簡介16","樓盤簡介17","樓盤簡介18","樓盤簡介19","樓盤簡介20",
        "樓盤簡介21","樓盤簡介22","樓盤簡介23","樓盤簡介24","樓盤簡介25","樓盤簡介26","樓盤簡介27","樓盤簡介28","樓盤簡介29","樓盤簡介30",
        "樓盤簡介31","樓盤簡介32","樓盤簡介33","樓盤簡介34","樓盤簡介35","樓盤簡介36","樓盤簡介37","樓盤簡介38","樓盤簡介39","樓盤簡介40",
        "樓盤簡介41","樓盤簡介42","樓盤簡介43","樓盤簡介44","樓盤簡介45","樓盤簡介46","樓盤簡介47","樓盤簡介48","樓盤簡介49","樓盤簡介50",
        //设施
        "The second phase","Medium underground parking","Large underground parking","Extra large underground parking","Ordinary greening","Artificial oxygen bar","Smart ecology","National Fitness Project","High-end fitness and leisure projects","Leisure clubs","Kindergarten","Primary school","Secondary school",
        //设施简介
        "The second phase projects,include 100 houses.",
        "200 parking spaces.",
        "300 parking spaces.",
        "400 parking spaces.",
        "Area is full of trees and flowers.",
        "Filled with excellent plants for residents to provide fresh oxygen.",
        "Scientifically planted trees for planting, forming a smart ecology, self-regulating.",
        "Contains a variety of fitness programs, such as table tennis, badminton, basketball, football and more.",
        "A variety of high-end fitness programs, including swimming pool, bowling, tennis and more.",
        "Provide different entertainment clubs to meet the needs of residents.",
        "Kindergarten to provide quality education.",
        "Elementary school with quality education.",
        "High school offering quality education.",
        //目标
        "The number of the buildings from auction reached 3", "The number of the buildings from auction reached 6", "The number of the buildings from auction reached 10", "The number of the buildings from auction reached 14", "The number of the buildings from auction reached 18", "The number of the buildings from auction reached 22", "The number of the buildings from auction reached 27", "The number of the buildings from auction reached 32", "The number of the buildings from auction reached 37", "The number of the buildings from auction reached 42", "The number of the buildings from auction reached 47", 
        "Sales reached 250000000", "Sales reached 5000000000", "Sales reached 12000000000","Sales reached 25000000000", 
        "The number of buildings sold reached 5", "The number of buildings sold reached 15", "The number of buildings sold reached 30", "The number of buildings sold reached 45", 
        "The number of employees reaches 5", "The number of employees reached 10", "The number of employees reached 20", "The number of employees reached 35",
        //员工姓名
        "Wang Bowen", "Wu Jiafu", "Wu Xinghuai", "Zhao days", "Tang Jian", "Li Jia", "Peng Song", "Wan Anzhi", "Xu Feilong", "Song Yingzhe", 
        "Hou Xing", "Zhao source", "Hao Gang", "Feng Bo Ming", "Qian behalf of the United States", "Mao stars", "Jia Ping", "Du Feiyu", "Tian Siqi", "Wu Bingyue", 
        "Cui Gu Si", "Lu Yefang", "Chen Chen morning", "Fan Yan 菡", "Zhu Ke children", "Cai Han Han", "Cao Yi Wen", "Zeng Si Bo", "Talented", "Lu Gang",
        "Xiong Xi", "Gu 姞", "Zhao Qing", "Lvting", "Xu Lin", "Lin E", "Fu Shuang", "Yao Feng", "Peng Shu", "Section should Nan",
        "Luxembourg", "Sun cocoa", "Yin Duo", "Deng Kai Le", "Jiang Chunjiao", "Song Cheng", "Li egg", "Zheng of the cloud", "Wang Jianguo", "Su Jia domain child",
        //员工简介
        "Work for people sincere, motivated, full of team spirit, strong communication skills.",
        "Have a good cultural accomplishment, have an enterprising spirit, able to endure hardship, not open minded, approachable, clear-cut dealings.",
        "Learning ability and compression ability, can quickly adapt to the new environment.",
        "Organized ability to handle emergencies; Responsible, sincere and enthusiastic, gentle temper, good at working with others.",
        "Cheerful, serious, good at learning and accepting new things.",
        "Work proactive, calm calm things, good at thinking, have strong organizational skills and practical ability.",
        "Frank, responsible, hard working, able to withstand some work pressure.",
        "Logical thinking skills, learning ability, self-motivated, good solidarity and cooperation, good at getting along with others; like the challenge in work!",
        "Honest and honest people, diligent and pragmatic, have a strong ability to adapt and teamwork, full of sense of responsibility and sense of justice.",
        "To abide by the principle of taking the overall interests as a priority, be willing to obey the needs of collective interests and be dedication.",
        "Cheerful and lively, easy to get along, optimistic and positive attitude toward life, love life, compression ability.",
        "Have better communication skills, calm, passionate, gentle personality, plain.",
        "Have a good cultural accomplishment, have an enterprising spirit, able to endure hardship, not open minded, approachable, clear-cut dealings.",
        "Can be hard-working, strong compressive strength, strong organizational, executive ability and team spirit, can quickly adapt to a variety of environments, and integration.",
        "University professional solid foundation, a certain sales experience, love the sales industry.",
        "Have a good team organization and team spirit and collaboration, have good relationships, can take a larger workload and a stronger work pressure.",
        "Sincere, good at communication, high efficiency, adaptability; work proactive, serious and responsible, good at communicating with others, have a strong sense of responsibility and team spirit, a strong ability to learn and adapt to the new environment.", 
        "Familiar with e-commerce website operation and promotion skills, has a strong network of creative planning and implementation of integrated marketing capabilities.", 
        "In the professional, after a systematic civil engineering professional learning and training, civil engineering with the basic theoretical knowledge and practical ability, make good use of civil engineering related software.",
        "Abundant project experience, personal ability of organization and coordination and interpersonal communication are outstanding. In the work, we maintain strict working attitude, operate in strict accordance with construction requirements, and have strong hard-working spirit.",
        "Good interpersonal skills and team management skills, rich social practice, community practice and practice of the full exercise of interpersonal skills and team management skills.",
        "Good at communication, doing things actively, learning ability, good at communication, focus on teamwork, good organization and coordination, strong analytical skills and creative ability to solve problems.",
        "Has a strong professional theoretical knowledge, solid foundation, practical ability, can put forward their own views in the field of expertise.",
        "Good at grasping the psychology of users to deliver brand information, online and offline activities or fans planning marketing, brand marketing planning ability.",
        "Passionate about the Internet industry, like online sales, a certain understanding of the business model, good at integrating various resources for marketing, can use the appropriate method to analyze the application strategy and profit model.",
        "Have the sales staff should have the quality: positive, confident, bold, strong communication. Professional product knowledge, conversation skills, business etiquette. Mature and steady, strong sense of responsibility, steady state of mind, dare to assume the important task.",
        "Have good conversation, good at communication, can accurately grasp the customer psychology to explore potential needs.", 
        "Good conversation, good at communication, can accurately grasp the customer psychology to explore potential needs. 6 years of sales experience, with rich sales skills and negotiation experience.",
        "Have a complete real estate sales experience, from the pre-opening preparations, to the project opening, to the project daily sales, for the Double Certificates, and property convergence.", 
        "With the project budget settlement and project management expertise, careful work, strong sense of responsibility, dedication, hard-working.",
        "Has strong ability to manage, coordinate, analyze and solve problems, can coordinate the team to complete the task efficiently.",
        "Have a wealth of project contract management, bidding management and cost management experience, rich experience in the internal work, can afford large and medium-sized projects of the final accounts.",
        "Honest and trustworthy, with a good sense of gratitude, diligence and pragmatism, pay attention to the effective combination of theory and practice, good at innovation, with excellent creative thinking. Strong sense of responsibility, work due diligence, enterprising spirit intense, open-mindedness.",
        "Responsible for the two real estate development projects reported construction procedures, familiar with the real estate industry-related laws and regulations, relevant policies and projects related to the construction of the relevant processes, the actual handling of five cards and supporting the construction and project follow-up inspection.",
        "6 years of sales experience, with rich sales skills and negotiation experience. Have a complete real estate sales experience, from the pre-opening preparations, to the project opening, to the project daily sales, for the Double Certificates, and property convergence.", 
        "Strong professional skills, to understand the independent application of CAD production of construction drawings, construction programs, skilled use of related construction equipment, with a positive working attitude, to complete the work on time.",
        "Strong professional skills, independent use of CAD production drawings, construction programs, skilled use of related construction equipment, with a positive work attitude.", 
        "Have a certain marketing and management experience, ability to accept, can quickly accept new theories and skills, without experience restrictions.", 
        "Work encountered a variety of problems in a timely manner to find, analyze, handling strong level. The implementation of a team speed, accuracy, precision, has a wealth of implementation experience.",
        "More than 5 years marketing manager and marketing director working experience, strong team management and leadership skills, excellent organizational planning ability, successful experience in large-scale marketing activities.",
        "Nearly 4 years of construction supervision work experience, has accumulated rich experience in the field construction, familiar with all aspects of construction; to compile the construction program and construction of a full set of data integration; be proficient in the use of CAD drawing.",
        "In the professional field, he can skillfully use measuring instruments and related software, get familiar with the basic management of the construction site, work related to the completion, acceptance and planning and acceptance, have some understanding of construction procedures and techniques, and be familiar with and competent in work quickly.",
        "With abundant media resources and brand network, it can lead the team efficiently and effectively to accomplish the company's established strategic goals. It also makes full use of personal resources to expand the reputation of enterprises and promote the marketing channels with brand effect so as to maximize the value.",
        "Have good brand marketing planning skills and actual combat experience, a successful case of brand building; with brand activity planning, new product development, brand resources, integration and publicity and operation of the experience; have industry-related media cooperation resources, with event public relations and large-scale activities of the co-ordination Management skills.",
        "Ten real estate real estate marketing and theoretical experience, familiar with marketing planning, market development, investment management, property management and other positions.",
        "Rich customer resources and good channel development and management experience, rich marketing planning and leadership experience, with excellent marketing management theory and brand marketing theory.",
        "As the company's three large real estate project manager positions, management team of 16 people, with a total area of \u200B\u200B1.2 million square meters, the total construction cost over 1.5 billion yuan.",
        "Responsible for more than 5 real estate projects a total of 1.1 million square meters of real estate development projects, and on behalf of government projects on-site management, technical coordination.",
        "Familiar with the real estate project technical work, as a project manager, good at communicating with technical colleagues to ensure that the construction in line with the original planning and design, quality and safety and security worry!",
        "Once the headmaster of the well-known educational institution New Western School, he later turned into the real estate industry because of his dream and became a senior consultant in the real estate industry.",


        "Building expert Lv.1", "Building expert Lv.2", "Building expert Lv.3", "Building expert Lv.4", "Building expert Lv.5", 
        "Facility Specialist Lv.1", "Facility Specialist Lv.2", "Facility Specialist Lv.3", "Facility Specialist Lv.4", "Facility Specialist Lv.5", 
        "Bid master", "Contractor", "Gold sales Lv.1", "Gold sales Lv.2", "Gold sales Lv.3", "Gold sales Lv.4", "Gold sales Lv.5", 
        "Housekeeper Lv.1", "Housekeeper Lv.2",
        "Real estate construction speed increased by 0.5%", "Real estate construction speed increased by 1%", "Real estate construction speed increased by 1.5%", "Real estate construction speed increased by 3%", "Real estate construction speed increased by 7.5%", 
        "Facility construction speed increased by 0.5%", "Facility construction speed increased by 1%", "Facility construction speed increased by 1.5%", "Facility construction speed increased by 3%", "Facility construction speed increased by 7.5%", 
        "Building auction costs reduced by 1.5%", "Real estate construction costs reduced by 1.5%",
        "Real estate sales speed increased by 1%", "Real estate sales speed increased by 2%", "Real estate sales speed increased by 3%", "Real estate sales speed increased by 6%", "Real estate sales speed increased by 15%", 
        "All building quality increased by 50", "All building quality increased by 100", 
        "None", 
        "Waiting to be built", 
        "Building", 
        "Finished",
        "The second phase", 
        "Underground Parking", 
        "Greening", 
        "Leisure facilities", 
        "School",
        "Energy 900", 
        "Energy 4000", 
        "Energy 18000", 
        "Exchange ratio 1: {0}",
        "Exchanged successfully", 
        "Purchased", 
        "Purchase successfully",
        "Unsuccessfully purchase", 
        "Saved successfully",
        "The {1} of {0} has been built.", 
        ", {0} is the popular facility, these houses will certainly be selling.",
        "WEEK {0}", 
        "Need to wait {0}s", 
        "Successfully got the reward",
        "Buying, please wait", 
        "We are restoring purchase, please wait",
        "Successfully got {0} energy",
        "Welcome you to feedback questions and suggestions, thank you. you can contact us by the following means\n\nWechat：Dea游戏",
        "This month taxes: {0}", 
        ", go to pay taxes!", 
        "Total loss:", 
        "Successfully evade taxes",
        "You are fined {0} money for tax evasion.",
        "(You are forced to taxes, and pay more {0} of the taxes)",
        "You are forced to tax because you do not pay taxes in time,  and pay more {0} of the taxes.",
        "Game will restart after you click the button {0} times, the previous archive will be deleted.",
        "View", "Ok", "Trying to search for rewards, please wait {0}", "Watch",
        "Please enter a name.",
        "Auction success, actual cost reduced by {0}.", 
        "Start selling", 
        "Energy is not enough", 
        "Acceleration success",
        "Money is not enough", 
        "Start building",
        "The past time: \nHouses sold: {0} \n Sales: {1}",
        "Your son invested in {0} successfully, and earned {1} money.", 
        "Your son invested in {0} unsuccessfully, the success rate will increase next time.",
        "Reserved", 
        "Completed: {0}", 
        "Paid employee's salary: {0}",
        "{0} picked up {1} money this morning and handed it to the company unselfishly.",
        "{0} earned {1} from the company cash by investing in stocks and was totally confiscated.", 
        "Company momentum, {0} spend {1} bought some of the original shares of company.",
        "There are a few bad guys come to our company to make the important data of our company lost,",
        "Our competitors spread our rumors, which caused us to lose some customers,", 
        "A group of criminals destroyed some of the walls of our company,",
        "E-sports industry", "Food Industry", "Film industry",
        "Your company has trouble with something.",
        "People now prefer {0}.",
        "People's preferences have changed",
        "They learned the lesson and took the initiative to pay for the loss.",
        "They have run away.",
        "The police arrested them and repaid our loss.",
        "Alarm caught them, they even shameless not compensation.",
        "Pay taxes", "Evade taxes", "Fight back", "Call the police", "$0.99", "$3.99", "$15.99",
        "Dad, I need {1} money to invest {0}, can you sponsor me?",
        "Your son is going to invest now.", 
        "Your son went home to sum up his experiences, and he believes he will be well prepared next time.",
        "Boss, your building has made new progress, Come and see!",
        "Reserved",
        "Share successfully","Share unsuccessfully", "Cancel sharing",
        "简体中文","繁體中文","English",
        "Bidding","You are bidding on another one.","It can not be auctioned now.", 
        "Start bidding","Unit price (Recommend:{0})","Please enter the unit price","Price must be greater than {0} and less than {1}", 
        "Name", 
        "Can not build facilities again", "The same facilities have been built", "Start building", "My company",
        "Are you sure to fire the employee?","Successfully fired", 
        "Has already been got","code error", "Success",
        "There are enough employees.", "Talent shortage, please wait for {0} seconds to recruit.", 
        "Now there is no real estate development, go auction it.", 
        "Please pay the construction cost.", "Pay",
        "Reward", 
        "{0} Sold {1} house(s)", 
        "You've sold out all the houses and you have the option to challenge again quickly. (All energy will be retained)",
        "Fast challenge",
        "Dad trusts you",
        "Go home to study",
        "Building", "Selling", "Can bid", "Can built", "Bidding", "You are bidding on it, please wait a moment.", "New", "Make money", "Accelerated",
        "You can also return to the menu scene, click to re-challenge, all energy will be retained.",
        "Price is a bit high, people may not want to buy a house.",
        "Price lower than the market price, people began to buy a house crazy.",
        "Price has been changed.",
        "Company name has changed.",
        "Welcome to 2010, start your show!", 
        "Too few facilities, so sales are slow.",
        "Dad!",
        "Click to continue", 
        "You set up a factory and saved some money. It is a good time to enter the real estate industry, you took out all the funds resolutely, turn to real estate. Everything is unknown, you need to bid, build, sell, and set the price, maybe the future direction of the price is up to you. In addition, you also need to recruit staff to deal with emergencies, to ensure that the company better management. Now, please start your show! Welcome to 2010, To be a CITY REAL ESTATE TYCOON!", 
        "Talented people can make the construction faster, better sales results, and even make your building more popular.", 
        "Boss! Your company has made new progress, Come and see it.", 
        "Will be taxed in two weeks, please set aside enough money, the tax ratio: {0}%", 
        "Good luck, you get {0} energy.", 
        "Average price", "City average price", "You can make the price, Come and play this game to be a real estate tycoon.", 
        "Share to friends", "Share to Moments", 
        "Given that you sold multiple homes at a price of conscience, the authorities decided that the taxes for next {0} minutes will be reduced by {1}%.",
        "Since you sold multiple homes at an outrageous price, raising the price in the city, the departments concerned decided that your spend on the next {0} minutes will increase by {1}%.",
        "Take a break and make money later.",
        "You have less than {0} money to gamble.",
        "Gambling to Macau, good luck, won {0}.",
        "Without luck when gambling in Macau, losing all the money, lost {0}.",
        "You were invited to attend important events and delivered a presentation on managing your own company. Finally, you received {0} compensation.",
       string.Empty,
        "Go auction!",
        "Monthly salary",
        "Increasing facilities to make the house higher quality, selling better",
        "Due to too few facilities, sales are slow.",
        "Continuous tax {0} months, get the government awards: {1} mysterious energy, keep on paying taxes in time!",
        "\n Building quality improved, it is recommended to re-pricing",
        "Click on the auction of real estate, go bidding!",
        "Auction needs to wait a while, use the waiting time, earn some money", 
        "Pay the construction costs to start building, pay it quickly!",
        "Now you can build some facilities to increase the quality of real estate",
        "Even shutdown the game, real estate will continue building, To start selling when construction is completed. Now go bidding next real estate.",
        "Auction this real estate",
        "You can share games, or contact us in the menu."
        ,"The city controls noise and does not allow too many buildings to be constructed at the same time.",
        "Quality",
        "Security system Lv1", "Security system Lv2", "Security system Lv3", "Implementation of routine monitoring, patrolling.", "With a tight network of safety to protect the residents.", "Belong to artificial intelligence security system, always protect the safety of residents.",
        "Independent Developer: Develop your own game, dominate the best-selling list, harvest million supporters!", "The Era of AI: Exploring Black Technology, Controlling Technology Companies and Global Lifebloods.", "Download",
        "Are you sure to dismantle the {0} facilities of this building?", "Residents have been admitted, the relevant departments inform you: Don't demolitions!", "You can remove the facility by click it.", 
        "Hire", "Successfully hired", "There is a senior talent to find job.",
        "Bitcoin has been hollowed out.",
        "The network is not available, check to see if Wifi or mobile networks are available (if both are on, check to see if this app are allowed to use the wireless network in settings)",
        "M", "B", string.Empty, "Can bid", "Loading", "New Game",
        "The taxes for next {0} minutes will be reduced by {1}%",
        "Your spend on the next {0} minutes will increase by {1}%"
        ,
        "Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved",
        "Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved",
        "Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved",
        "Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved",
        "Reserved","Reserved","Reserved","Reserved","Reserved","Reserved","Reserved",

    }




    };
    
    //获取字符串
    public static string GetString(int stringID)
    {
        // Looks up one message with no fallback. A Language outside 0 to 2, a negative ID, or an
        // ID at or past the row's length throws IndexOutOfRangeException instead of returning a
        // default. Entries with {0} and {1} format items come back raw, and string.Format fills
        // them. For example, "WEEK {0}" formatted with 3 gives "WEEK 3", and the Chinese entry at
        // that ID gives "第3周". Because the items are numbered, a row may order them its own way,
        // as the English "The {1} of {0} has been built." does for the same two arguments. Some
        // English entries are string.Empty and come back as they are.
        return Languages[Language][stringID];
    }



    //设置语言
    public static void SetLanguage(int LanguageID)
    {
        // Only stores the ID under the Language key in PlayerPrefs. It does not assign the static
        // Language, call GameData.Save or load a scene, so text from GetString stays in the old
        // language until some Start reads the key again. The ID is stored as given; a value
        // outside 0 to 2 is saved too and makes GetString throw once Start copies it into
        // Language. Unity holds PlayerPrefs writes in memory and puts them on disk when the
        // application quits or PlayerPrefs.Save is called.
        PlayerPrefs.SetInt("Language", LanguageID);
    }

    //按照按钮的顺序设置语言
    public void SetLanguage1(GameObject lanObj)
    {
        // Takes the target language from the OptionData component on the clicked object, so each
        // option's ID must use the same numbering as the table rows: 0 simplified Chinese, 1
        // traditional Chinese, 2 English. If the object has no OptionData, GetComponent returns
        // null and reading ID throws NullReferenceException. In that case nothing is saved or
        // reloaded.
        int LanguageID = lanObj.GetComponent<OptionData>().ID;

        //如果已经选中则不切换
        if (PlayerPrefs.GetInt("Language") == LanguageID)
        {
            // Returns early when the option matches the saved value, so picking the language
            // already stored skips the save and the scene load. The comparison is against the
            // stored key, not the static Language. After SetLanguage has stored a new ID without a
            // reload, tapping the option for the text still on screen counts as a change and
            // triggers the reload. Example: with 2 stored, tapping option 2 returns here, and
            // tapping option 0 saves 0 and reloads.
            return;
        }

        // Stores the choice before the save and the scene load, so a later Start reads this value.
        // Language itself is left as it was, and the old text stays until that Start copies the
        // key across. With ID 1 or 2, the DearPlayer branch in Start cannot fire, because it needs
        // the value read to be 0. With ID 0, Start keeps it only when DearPlayer holds "yes";
        // otherwise it writes the device language over it.
        PlayerPrefs.SetInt("Language", LanguageID);
        // Called after the new key is written and before the scene change is requested, and that
        // order is kept. The current scene's objects are still present while it runs, because the
        // load requested on the next line is carried out later, not inside that call.
        GameData.Save();
        // Ends the handler by loading the loading scene. No other state is reset here, so static
        // fields, including Language and the Languages table, carry over into the new scene
        // unchanged until a Start there reads the key.
        ReloadScene();
    }

    //根据设备的语言获取语言编号
    public static int GetDeviceLanguage()
    {
        // Turns the platform's reported SystemLanguage value into its enum member name, so the
        // checks below compare names as strings. Example: a device set to Japanese gives
        // "Japanese", which matches none of the checks and ends at the fallback.
        string language = Application.systemLanguage.ToString();

        // Both the simplified member and the plain Chinese member map to row 0. A platform that
        // reports Chinese without naming a script therefore gets simplified text.
        if (language == "ChineseSimplified" || language == "Chinese")
            return 0;

        // The tests use exact string equality, so "ChineseTraditional" matches neither name above
        // and reaches this test, which maps it to row 1.
        if (language == "ChineseTraditional")
            return 1;

        // Only the English member maps to row 2. Any other language, even one written in Latin
        // script, does not reach this row here.
        if (language == "English")
            return 2;

        // Any language not matched above, including Unknown, falls back to row 0, simplified
        // Chinese, not English. Example: "French" fails all three tests and returns 0. Start
        // treats a read 0 as no choice while DearPlayer is not "yes". On such a device, 0 keeps
        // being written back on each Start until that flag holds "yes".
        return 0;
    }

    

    /// <summary>
    /// An instance method with no arguments that always targets the scene named loading. That scene
    /// must be in the build's scene list for LoadScene to find it by name.
    /// </summary>
    public void ReloadScene()
    {
        // LoadScene called with only a name uses single mode: it closes the open scenes and opens
        // loading in their place. The switch happens after the current frame, not during this
        // call. Objects in the old scene are destroyed unless marked to survive loads, while this
        // class's static state stays.
        SceneManager.LoadScene("loading");
    }

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 when the key was never written. The value is used as stored; anything
        // other than 0, 1 or 2 makes each later GetString call throw IndexOutOfRangeException.
        // Each instance does this once, when it first starts. A later write to the key from
        // SetLanguage or SetLanguage1 is picked up only by the next such Start.
        Language = PlayerPrefs.GetInt("Language");

        //如果语言是中文并且还没有使用过游戏
        if (PlayerPrefs.GetString("DearPlayer") != "yes"&&Language==0)
        {
            // A saved 0 and a missing key read the same, so the DearPlayer flag tells them apart.
            // Unless it holds exactly "yes", a 0 counts as no choice yet and is replaced by the
            // device language. A saved 1 or 2 is always kept. The device result is saved, so a
            // continued game and the language window's check see the row that is shown.
            Language = GetDeviceLanguage();
            // This class reads DearPlayer but never writes it. While the flag is not "yes", each
            // Start that reads 0 rewrites the key from the device. On a device that maps to 0,
            // this rewrites 0 with no visible change.
            PlayerPrefs.SetInt("Language", Language);
        }

    }



    // Update is called once per frame
    void Update()
    {

    }



}
