/*
 * Sets up EF6 over a PostgreSQL database reached through Npgsql. ScpEntities exposes one set per
 * mapped table or view class, and ScpConfiguration registers the provider and turns off database
 * initialization. The connection string is read once from SCP_DB, with a local default, and each
 * context opens its own connection.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using JALDATIX.SCP.Models.ScpEntity;
using JALDATIX.SCP.Models.UniApiEntity;
using Npgsql;

namespace JALDATIX.SCP.Models
{
    /// <summary>
    /// SCP数据库实体
    /// </summary>
    public class ScpEntities : DbContext
    {
        /// <summary>
        /// 连接字符串：环境变量 SCP_DB，默认本机的 PostgreSQL 库 scp
        /// </summary>
        private static readonly string ConnectionString = Environment.GetEnvironmentVariable("SCP_DB") ?? "Host=localhost;Username=scp;Password=scp;Database=scp";

        /// <summary>
        /// Passing true makes the context own the NpgsqlConnection, so disposing the context also
        /// disposes the connection.
        /// </summary>
        public ScpEntities() : base(new NpgsqlConnection(ConnectionString), true)
        {
        }

        public DbSet<TF_PO> TF_PO { get; set; }
        public DbSet<TF_PO_DETAIL> TF_PO_DETAIL { get; set; }
        public DbSet<TF_ASN> TF_ASN { get; set; }
        public DbSet<TF_ASN_DETAIL> TF_ASN_DETAIL { get; set; }
        public DbSet<TB_INVOICE> TB_INVOICE { get; set; }
        public DbSet<TA_VENDER> TA_VENDER { get; set; }
        public DbSet<TA_VEND_USER> TA_VEND_USER { get; set; }
        public DbSet<TA_PART> TA_PART { get; set; }
        public DbSet<TA_Info> TA_Info { get; set; }
        public DbSet<TB_PublicData> TB_PublicData { get; set; }
        public DbSet<TB_PlanMonth> TB_PlanMonth { get; set; }
        public DbSet<TS_UNI_API> TS_UNI_API { get; set; }
        public DbSet<TS_UNI_API_HIS> TS_UNI_API_HIS { get; set; }
        public DbSet<V_POAll> V_POAll { get; set; }
        public DbSet<V_POAllDetail> V_POAllDetail { get; set; }
        public DbSet<V_BillShip> V_BillShip { get; set; }
        public DbSet<V_BillShipDetail> V_BillShipDetail { get; set; }
        public DbSet<V_BillInvoice> V_BillInvoice { get; set; }
        public DbSet<V_BillInvoiceDetail> V_BillInvoiceDetail { get; set; }
        public DbSet<V_Receive> V_Receive { get; set; }
        public DbSet<V_ReceiveDetail> V_ReceiveDetail { get; set; }
        public DbSet<V_Info> V_Info { get; set; }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSchema("public");
            // With pluralization removed, each set maps to a table named exactly like its class,
            // in the public schema set above.
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();
            // Any int property named UID becomes the key; classes that have an ID property instead
            // rely on EF's Id key convention.
            modelBuilder.Properties<int>().Where(p => p.Name == "UID").Configure(p => p.IsKey());
        }
    }

    /// <summary>
    /// EF6配置：Npgsql 及其 EF6 提供程序，不用数据库初始化（表结构来自 scp.sql）
    /// </summary>
    public class ScpConfiguration : DbConfiguration
    {
        public ScpConfiguration()
        {
            SetProviderFactory("Npgsql", NpgsqlFactory.Instance);
            SetProviderServices("Npgsql", Npgsql.EF6.NpgsqlServices.Instance);
            // A null initializer means EF never creates or checks the tables, so they must already
            // exist with matching names.
            SetDatabaseInitializer<ScpEntities>(null);
        }
    }
}
