// Stand-in for EF6's PostgreSQL provider: the store types that the entities use.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;

namespace Npgsql.EF6
{
    /// <summary>
    /// Provider manifest: int4, text, numeric and timestamp.
    /// </summary>
    internal class NpgsqlManifest : DbXmlEnabledProviderManifest
    {
        private const string Xml = @"<ProviderManifest Namespace=""Npgsql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
  <Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
  <Type Name=""text"" PrimitiveTypeKind=""String""><FacetDescriptions><MaxLength Constant=""true"" DefaultValue=""1073741823"" /><Unicode Constant=""true"" DefaultValue=""true"" /><FixedLength Constant=""true"" DefaultValue=""false"" /></FacetDescriptions></Type>
  <Type Name=""numeric"" PrimitiveTypeKind=""Decimal""><FacetDescriptions><Precision Minimum=""1"" Maximum=""1000"" DefaultValue=""18"" Constant=""false"" /><Scale Minimum=""0"" Maximum=""1000"" DefaultValue=""2"" Constant=""false"" /></FacetDescriptions></Type>
  <Type Name=""timestamp"" PrimitiveTypeKind=""DateTime""><FacetDescriptions><Precision Minimum=""0"" Maximum=""6"" DefaultValue=""6"" Constant=""false"" /></FacetDescriptions></Type>
</Types></ProviderManifest>";

        /// <summary>
        /// Only these four kinds map. In this stub, StoreTypeName throws NotSupportedException for
        /// bool, long, double, Guid and other kinds, which Npgsql's EF6 provider maps.
        /// </summary>
        private static readonly Dictionary<PrimitiveTypeKind, string> StoreTypes = new Dictionary<PrimitiveTypeKind, string>
        {
            { PrimitiveTypeKind.Int32, "int4" },
            { PrimitiveTypeKind.String, "text" },
            { PrimitiveTypeKind.Decimal, "numeric" },
            { PrimitiveTypeKind.DateTime, "timestamp" },
        };

        public NpgsqlManifest() : base(XmlReader.Create(new StringReader(Xml)))
        {
        }

        /// <summary>
        /// The store type name of a primitive EDM type.
        /// </summary>
        public static string StoreTypeName(TypeUsage type)
        {
            var kind = ((PrimitiveType)type.EdmType).PrimitiveTypeKind;
            if (!StoreTypes.TryGetValue(kind, out var name))
            {
                throw new NotSupportedException(kind.ToString());
            }
            return name;
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToEdmPrimitiveType[storeType.EdmType.Name]);
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[StoreTypeName(edmType)]);
        }

        /// <summary>
        /// In this stub this throws for every information type, whereas Npgsql's EF6 provider
        /// returns its store schema definitions.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException(informationType);
        }
    }
}
