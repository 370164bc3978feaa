namespace JALDATIX.SCP.Models.Enums
{
    /// <summary>
    /// 统一接口类型
    /// </summary>
    public enum UniApiType
    {
        /// <summary>
        /// Tests expect InterfaceType to hold the member name as text, so renaming a member changes
        /// the stored value.
        /// </summary>
        DeletePo,
        DeleteAsn,
        DeleteInvoice,
        DeleteMto
    }

    /// <summary>
    /// 统一接口抽象表名
    /// </summary>
    public enum WmsTableName
    {
        /// <summary>
        /// Stored as text in TableName; GetTableName maps DeleteMto here too.
        /// </summary>
        WmsPo
    }

    /// <summary>
    /// 发货单类型
    /// </summary>
    public enum AsnBillType
    {
        ASN = 1
    }

    /// <summary>
    /// 发货单子类型
    /// </summary>
    public enum AsnBillSubType
    {
        NOMAL
    }

    /// <summary>
    /// 采购订单类型
    /// </summary>
    public enum PoBillType
    {
        POWAIT
    }

    /// <summary>
    /// 采购订单子类型
    /// </summary>
    public enum PoBillSubType
    {
        NOMAL
    }

    /// <summary>
    /// 接口数据状态
    /// </summary>
    public enum WcsDataStatus
    {
        INITIAL = 0
    }
}
