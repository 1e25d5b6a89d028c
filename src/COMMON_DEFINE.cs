/*
 * Shared types for the application's screens, curves, bar charts, printing and language choice.
 * DayIndex pairs a day with an index into that day's curve data. The enumerations name the
 * right-hand screen, curve view, time scale, view range, data file type, bar chart, print content
 * and interface language.
 */
using System.Windows.Forms;
using DmSpLocalizationMgr;
using PubLib;
namespace Dravevex
{
    public struct DayIndex
    {
        public byte day;
        public int index;
    };  //存储当前曲线时间(day/index)

    /// <summary>
    /// 数据显示模式
    /// </summary>
    public enum DATAMODE_E  //右侧界面
    {
        MODE_SETTING,   //3筛选界面
        MODE_STATICS,   //4统计报告
        MODE_CURVE,     //5曲线界面
        MODE_GRAPH,     //6图形界面
        MODE_START,     //开机界面
    }

    public enum CURVEVIEW_E //曲线查看模式
    {
        CURVE_THERAPY,  //治疗
        CURVE_FLOW,     //流速波形
        CURVE_EVENT,    //区间事件
        CURVE_FFL,      //鼾症
        CURVE_SNORE,    //打鼾
        CURVE_LEAK,     //面罩泄露
    }

    /// <summary>
    /// Because each member's value is a count of seconds, a cast to int gives the length of one
    /// division directly, e.g. TIME_TWOFIVEMIN gives 150.
    /// </summary>
    public enum TIMEMODE_E //时间模式//每个刻度的多少秒数
    {
        TIME_ONESEC = 1,       // 1秒
        TIME_THREESEC = 3,      // 3秒
        TIME_FIVESEC = 5,      // 5秒
        TIME_THIRTYSEC = 30,   // 30秒
        TIME_ONEMIN = 60,       // 1分钟
        TIME_TWOFIVEMIN = 150,       // 2.5分钟
        TIME_FIVEMIN = 300,       // 5分钟
        TIME_TENMIN = 600,       // 10分钟
        TIME_THIRTYMIN = 1800,       // 30分钟
        TIME_ONEHOUR = 3600,       // 1小时
        TIME_TWOHOUR = 7200,       // 2小时
    }

    /// <summary>
    /// Members take values from 0 in the order listed, so any code that stores or compares them as
    /// numbers depends on this order.
    /// </summary>
    public enum VIEWMODE_E  //查看模式
    {
        VIEW_12S,
        VIEW_36S,
        VIEW_1M,
        VIEW_6M,
        VIEW_12M,
        VIEW_30M,
        VIEW_1H,
        VIEW_2H,
        VIEW_6H,
        VIEW_12H,
        VIEW_24H,
    }

    public enum CHOOSEMODE_E
    {
        CHOOSE_CURVE,
        CHOOSE_GRAPH,
    }

    //下述EDF枚举值必须与文件夹排序一致
    public enum EDFTYPE_E
    {
        /// <summary>
        /// EDF_UNKNOW is 0, so a default-initialised value reads as the unknown type.
        /// </summary>
        EDF_UNKNOW,
        EDF_EVE,    //区间事件   CEdfParams.strFile_EV +CEdfData.BRP
        EDF_AHI,    //每小时呼吸暂停 CEdfParams.strFile_AH
        EDF_PRES,   //压力 CEdfParams.strFile_PR
        EDF_LEAK,   //泄露 CEdfParams.strFile_LK
        EDF_APAP,   //自动的呼吸暂停 CEdfParams.strFile_VS
        EDF_S,      //流速波形 CEdfParams.strFile_VS
        EDF_S_AUTO, // CEdfParams.strFile_VS2
        EDF_T,      //呼吸时间 CEdfParams.strFile_TR  EDFILE_TIME
        EDF_ST,     //呼吸时间 CEdfParams.strFile_VS
    };

    public enum GRAMVIEW_E  //柱状图
    {
        GRAM_USAGE,     //CPAP 使用情况
        GRAM_TOTAL,     //呼吸暂停总结指数/平均呼吸暂停指数
        GRAM_AHI,       //AHI/症状发作次数
        GRAM_LEAK,      //泄露
        GRAM_PRES,      //每次治疗压力
        GRAM_INSP,      //吸气压力
        GRAM_EXP,       //呼气压力
        GRAM_TIME,      //CPAP治疗时间
        GRAM_INSPTIME,  //吸气压释放时间
        GRAM_EXPTIME,   //PAP/EPAP 释放时间
    }

    /// <summary>
    /// ScaleX takes mouse arguments and returns an int; SetDelegate takes and returns nothing.
    /// </summary>
    public delegate int ScaleX(MouseEventArgs e);
    public delegate void SetDelegate();

    /// <summary>
    /// MODE_All follows the three single report parts as its own member.
    /// </summary>
    public enum PRINTMODE_E
    {
        MODE_STATICS,
        MODE_CURVE,
        MODE_GRAMS,
        MODE_All,
    }

    /// <summary>
    /// LAN_CHS is 0, so it is the value of a default-initialised language field.
    /// </summary>
    public enum MULTILAN_E
    {
        LAN_CHS,
        LAN_ENG,
        LAN_FRE,
        LAN_SPA,
        LAN_POR,
        LAN_ARA,
        LAN_GER,
        LAN_KOR,
        LAN_RUS,
        LAN_TUR
    }

}
