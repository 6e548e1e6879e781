using System.ComponentModel;

namespace TeachMidDll{



#region Solvonex协议枚举
 /// <summary>
 /// Solvonex CMD命令 -->枚举
 /// </summary>
public enum CmdEnum : byte
{
    #region Solvonex协议指令集
        /// <summary>
        /// 全双工 查询下位机状态
        /// </summary>
        QueryDeviceStatus = 0X9C,
        /// <summary>
        ///Solvonex 查询仪器状态返回 -》ZenroVex协议  P 某人应答 入队
        /// </summary>
        QueryDeviceStatusRep = 0XC9,
        /// <summary>
        /// 查询卡片信息
        /// </summary>
        QueryCards = 0X1A,
        /// <summary>
        /// 查询卡片信息 回复
        /// </summary>
        QueryCardsRep = 0xA1,
        /// <summary>
        /// 设置仪器地址
        /// </summary>
        SetDeviceNewAddr = 0X8B,
        /// <summary>
        ///设置仪器地址 回复
        /// </summary>
        SetDeviceNewAddrRep = 0XB8,
        ///<summary>
        ///校准时间
        /// </summary>
        SetDeviceTimes = 0X2B,
        /// <summary>
        /// 校准时间回复
        /// </summary>
        SetDeviceTimesRep = 0XB2,
        /// <summary>
        /// 查询仪器当前时间
        /// </summary>
        QueryDeviceCurrentTime = 0X2A,// 查询仪器当前时间
        /// <summary>
        /// 查询当前时间回复
        /// </summary>
        QueryDeviceCurrentTimeRep = 0XA2,
       
        /// <summary>
        /// 查询仪器中卡片的信息
        /// </summary>
        QueryInnerCards = 0X3A,// 查询仪器中卡片的信息
        /// <summary>
        /// 查询仪器中卡片的信息 回复
        /// </summary>
        QueryInnerCardsRep = 0XA3,
        /// <summary>
        /// 往仪器里写一条新的信息
        /// </summary>
        AddSingleInnerCard = 0X3B,
        /// <summary>
        /// 往仪器里写一条新的信息 回复
        /// </summary>
        AddSingleInnerCardRep = 0XB3,
        /// <summary>
        /// 清除仪器中的所有卡片信息
        /// </summary>
        ClearAllCards = 0X5B,// 清除仪器中的所有卡片信息
        /// <summary>
        /// 清除仪器中的所有卡片信息 回复
        /// </summary>
        ClearAllCardsRep = 0XB5,   
       /// <summary>
        /// 设置工作模式
       /// </summary>
        SetWorkMode = 0X7B,
        /// <summary>
        /// 设置工作模式 回复
        /// </summary>
        SetWorkModeRep = 0XB7,
        /// <summary>
        ///全双工 设备主动上传配置信息兼应答
        /// </summary>
        AutoGetConfigureRep = 0xF5,
    #endregion
}
#endregion


#region 仪器测回传卡片信息枚举
 /// <summary>
 /// 卡片类型
 /// </summary>
public enum CardType : byte
{
    /// <summary>
    /// 学生卡
    /// </summary>
    [Description("学生卡")]
    StudentCard = 0x00,
    /// <summary>
    /// 教师卡
    /// </summary>
    [Description("教师卡")]
    TeacherCard = 0X01,
    /// <summary>
    /// 管理员卡
    /// </summary>
    [Description("管理员卡")]
    AdministratorCard = 0X02,
}



/// <summary>
/// 卡片按键值.
/// </summary>
public enum CardKeyValue : int
{
    /// <summary>
    /// 空按键.
    /// </summary>
    [Description("空按键.")]
    Nullkey_Null = 0,

    /// <summary>
    /// 电源键.
    /// </summary>
    [Description("电源键.")]
    Key_Power = 0x01,

    /// <summary>
    /// 灯光控制键.
    /// </summary>
    [Description("灯光控制键.")]
    Key_Light = 0x02,

    /// <summary>
    /// 一键提升键.
    /// </summary>
    [Description("一键提升键.")]
    Key_Up = 0x03,

    /// <summary>
    /// 开始键.
    /// </summary>
    [Description("开始键.")]
    Key_Start = 0x04,

    /// <summary>
    /// 确认键.
    /// </summary>
    [Description("确认键.")]
    Key_Ok = 0x05,

    /// <summary>
    /// 停止键.
    /// </summary>
    [Description("停止键.")]
    Key_Stop = 0x06,

    /// <summary>
    /// 一键下降键.
    /// </summary>
    [Description("一键下降键.")]
    Key_Down = 0x07,

    /// <summary>
    /// 重播键.
    /// </summary>
    [Description("重播键.")]
    Key_Play = 0x08,

    /// <summary>
    /// 查看结果上一个键.
    /// </summary>
    [Description("查看结果上一个键.")]
    Key_Result = 0x09,

    /// <summary>
    /// 查看结果下一个键.
    /// </summary>
    [Description("查看结果下一个键.")]
    Key_Report = 0x0A,

    /// <summary>
    /// 配置1键.
    /// </summary>
    [Description("配置1键.")]
    Key_Config1 = 0x0B,

    /// <summary>
    /// 配置2键.
    /// </summary>
    [Description("配置2键.")]
    Key_Config2 = 0x0C,

    /// <summary>
    /// 灵活的模式键.
    /// </summary>
    [Description("灵活的模式键.")]
    Key_Mode = 0x0D,

    /// <summary>
    /// F1键.
    /// </summary>
    [Description("F1键.")]
    Key_F1 = 0x0E,

    /// <summary>
    /// F2键.
    /// </summary>
    [Description("F2键.")]
    Key_F2 = 0x0F,



};
 #endregion
}
