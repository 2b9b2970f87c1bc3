#nullable enable annotations
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Variable assigned but never used
#pragma warning disable CS0612 // 'JsonSerializerOptions.IgnoreNullValues' is obsolete
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace BravaVan
{
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using System.CodeDom.Compiler;

    [GeneratedCode("System.Text.Json.SourceGeneration", "8.0.12.16413")]
    [JsonSerializable(typeof(global::BravaVan.PageLoadMessageArray))]
    public class PageLoadMessageArrayGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static readonly JsonSerializerOptions s_defaultOptions = new JsonSerializerOptions();

        /// <summary>
        /// The default <see cref="JsonSerializerContext"/> associated with this generation context type.
        /// </summary>
        public static PageLoadMessageArrayGenerationContext Default { get; } = new PageLoadMessageArrayGenerationContext(new JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// The source-generated options associated with this context.
        /// </summary>
        protected override JsonSerializerOptions? GeneratedSerializerOptions => s_defaultOptions;

        /// <inheritdoc/>
        public PageLoadMessageArrayGenerationContext(JsonSerializerOptions options) : base(options)
        {
        }

        /// <inheritdoc/>
        public override JsonTypeInfo? GetTypeInfo(global::System.Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
            return typeInfo;
        }

        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(global::System.Type type, JsonSerializerOptions options)
        {
            if (type == typeof(double))
            {
                return Create_Double(options);
            }

            if (type == typeof(global::BravaVan.MessageMetaData))
            {
                return Create_MessageMetaData(options);
            }

            if (type == typeof(global::BravaVan.PageLoadData))
            {
                return Create_PageLoadData(options);
            }

            if (type == typeof(global::BravaVan.PageLoadMessageArray))
            {
                return Create_PageLoadMessageArray(options);
            }

            if (type == typeof(global::BravaVan.PageLoadMessageDataArray))
            {
                return Create_PageLoadMessageDataArray(options);
            }

            if (type == typeof(global::System.Collections.Generic.List<global::BravaVan.PageLoadData>))
            {
                return Create_ListPageLoadData(options);
            }

            if (type == typeof(int))
            {
                return Create_Int32(options);
            }

            if (type == typeof(string))
            {
                return Create_String(options);
            }

            return null;
        }

        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> typeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                typeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            typeInfo = null!;
            return false;
        }

        private static JsonConverter? GetRuntimeConverterForType(global::System.Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    return ExpandConverter(type, converter, options, validate: false);
                }
            }

            return null;
        }

        private static JsonConverter ExpandConverter(global::System.Type type, JsonConverter converter, JsonSerializerOptions options, bool validate = true)
        {
            if (validate && !converter.CanConvert(type))
            {
                throw new global::System.InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options);
                if (converter is null || converter is JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        private JsonTypeInfo<double> Create_Double(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out JsonTypeInfo<double> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<double>(options, JsonMetadataServices.DoubleConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<global::BravaVan.MessageMetaData> Create_MessageMetaData(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.MessageMetaData>(options, out JsonTypeInfo<global::BravaVan.MessageMetaData> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::BravaVan.MessageMetaData> objectInfo = new JsonObjectInfoValues<global::BravaVan.MessageMetaData>
                {
                    ObjectCreator = () => new global::BravaVan.MessageMetaData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MessageMetaDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = MessageMetaDataSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::BravaVan.MessageMetaData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] MessageMetaDataPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[7];

            JsonPropertyInfoValues<string?> info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).BrowserName,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).BrowserName = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BrowserName",
                JsonPropertyName = "browserName"
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<string?> info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).BrowserVersion,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).BrowserVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BrowserVersion",
                JsonPropertyName = "browserVersion"
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<string?> info2 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).ExtensionVersion,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).ExtensionVersion = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ExtensionVersion",
                JsonPropertyName = "extensionVersion"
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<string?> info3 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).Signature,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).Signature = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Signature",
                JsonPropertyName = "Signature"
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<string?> info4 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).Timestamp,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).Timestamp = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Timestamp",
                JsonPropertyName = "TimeStamp"
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<string?> info5 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).UserId,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).UserId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserId",
                JsonPropertyName = "userId"
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<int> info6 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).UserSessionId,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).UserSessionId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserSessionId",
                JsonPropertyName = "UserSessionId"
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            return properties;
        }

        private void MessageMetaDataSerializeHandler(Utf8JsonWriter writer, global::BravaVan.MessageMetaData? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_browserName, value.BrowserName);
            writer.WriteString(PropName_browserVersion, value.BrowserVersion);
            writer.WriteString(PropName_extensionVersion, value.ExtensionVersion);
            writer.WriteString(PropName_Signature, value.Signature);
            writer.WriteString(PropName_TimeStamp, value.Timestamp);
            writer.WriteString(PropName_userId, value.UserId);
            writer.WriteNumber(PropName_UserSessionId, value.UserSessionId);

            writer.WriteEndObject();
        }

        private JsonTypeInfo<global::BravaVan.PageLoadData> Create_PageLoadData(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.PageLoadData>(options, out JsonTypeInfo<global::BravaVan.PageLoadData> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::BravaVan.PageLoadData> objectInfo = new JsonObjectInfoValues<global::BravaVan.PageLoadData>
                {
                    ObjectCreator = () => new global::BravaVan.PageLoadData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PageLoadDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = PageLoadDataSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::BravaVan.PageLoadData>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] PageLoadDataPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[41];

            JsonPropertyInfoValues<string?> info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Name,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Name = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = "name"
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<string?> info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).EntryType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).EntryType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntryType",
                JsonPropertyName = "entryType"
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<double> info2 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).StartTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).StartTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartTime",
                JsonPropertyName = "startTime"
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<double> info3 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Duration,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Duration = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Duration",
                JsonPropertyName = "duration"
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<string?> info4 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).InitiatorType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).InitiatorType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InitiatorType",
                JsonPropertyName = "initiatorType"
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<string?> info5 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DeliveryType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DeliveryType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DeliveryType",
                JsonPropertyName = "deliveryType"
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<string?> info6 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).NextHopProtocol,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).NextHopProtocol = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NextHopProtocol",
                JsonPropertyName = "nextHopProtocol"
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            JsonPropertyInfoValues<string?> info7 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RenderBlockingStatus,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RenderBlockingStatus = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RenderBlockingStatus",
                JsonPropertyName = "renderBlockingStatus"
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

            JsonPropertyInfoValues<double> info8 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).WorkerStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).WorkerStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "WorkerStart",
                JsonPropertyName = "workerStart"
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            JsonPropertyInfoValues<double> info9 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RedirectStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RedirectStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RedirectStart",
                JsonPropertyName = "redirectStart"
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);

            JsonPropertyInfoValues<double> info10 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RedirectEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RedirectEnd = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RedirectEnd",
                JsonPropertyName = "redirectEnd"
            };

            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);

            JsonPropertyInfoValues<double> info11 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).FetchStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).FetchStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FetchStart",
                JsonPropertyName = "fetchStart"
            };

            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, info11);

            JsonPropertyInfoValues<double> info12 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomainLookupStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomainLookupStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DomainLookupStart",
                JsonPropertyName = "domainLookupStart"
            };

            properties[12] = JsonMetadataServices.CreatePropertyInfo(options, info12);

            JsonPropertyInfoValues<double> info13 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomainLookupEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomainLookupEnd = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DomainLookupEnd",
                JsonPropertyName = "domainLookupEnd"
            };

            properties[13] = JsonMetadataServices.CreatePropertyInfo(options, info13);

            JsonPropertyInfoValues<double> info14 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ConnectStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ConnectStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ConnectStart",
                JsonPropertyName = "connectStart"
            };

            properties[14] = JsonMetadataServices.CreatePropertyInfo(options, info14);

            JsonPropertyInfoValues<double> info15 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).SecureConnectionStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).SecureConnectionStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SecureConnectionStart",
                JsonPropertyName = "secureConnectionStart"
            };

            properties[15] = JsonMetadataServices.CreatePropertyInfo(options, info15);

            JsonPropertyInfoValues<double> info16 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ConnectEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ConnectEnd = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ConnectEnd",
                JsonPropertyName = "connectEnd"
            };

            properties[16] = JsonMetadataServices.CreatePropertyInfo(options, info16);

            JsonPropertyInfoValues<double> info17 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RequestStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RequestStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RequestStart",
                JsonPropertyName = "requestStart"
            };

            properties[17] = JsonMetadataServices.CreatePropertyInfo(options, info17);

            JsonPropertyInfoValues<double> info18 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ResponseStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ResponseStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ResponseStart",
                JsonPropertyName = "responseStart"
            };

            properties[18] = JsonMetadataServices.CreatePropertyInfo(options, info18);

            JsonPropertyInfoValues<double> info19 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).FirstInterimResponseStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).FirstInterimResponseStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FirstInterimResponseStart",
                JsonPropertyName = "firstInterimResponseStart"
            };

            properties[19] = JsonMetadataServices.CreatePropertyInfo(options, info19);

            JsonPropertyInfoValues<double> info20 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ResponseEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ResponseEnd = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ResponseEnd",
                JsonPropertyName = "responseEnd"
            };

            properties[20] = JsonMetadataServices.CreatePropertyInfo(options, info20);

            JsonPropertyInfoValues<int> info21 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).TransferSize,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).TransferSize = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TransferSize",
                JsonPropertyName = "transferSize"
            };

            properties[21] = JsonMetadataServices.CreatePropertyInfo(options, info21);

            JsonPropertyInfoValues<int> info22 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).EncodedBodySize,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).EncodedBodySize = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EncodedBodySize",
                JsonPropertyName = "encodedBodySize"
            };

            properties[22] = JsonMetadataServices.CreatePropertyInfo(options, info22);

            JsonPropertyInfoValues<int> info23 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DecodedBodySize,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DecodedBodySize = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DecodedBodySize",
                JsonPropertyName = "decodedBodySize"
            };

            properties[23] = JsonMetadataServices.CreatePropertyInfo(options, info23);

            JsonPropertyInfoValues<int> info24 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ResponseStatus,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ResponseStatus = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ResponseStatus",
                JsonPropertyName = "responseStatus"
            };

            properties[24] = JsonMetadataServices.CreatePropertyInfo(options, info24);

            JsonPropertyInfoValues<double> info25 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).UnloadEventStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).UnloadEventStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UnloadEventStart",
                JsonPropertyName = "unloadEventStart"
            };

            properties[25] = JsonMetadataServices.CreatePropertyInfo(options, info25);

            JsonPropertyInfoValues<double> info26 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).UnloadEventEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).UnloadEventEnd = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UnloadEventEnd",
                JsonPropertyName = "unloadEventEnd"
            };

            properties[26] = JsonMetadataServices.CreatePropertyInfo(options, info26);

            JsonPropertyInfoValues<double> info27 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomInteractive,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomInteractive = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DomInteractive",
                JsonPropertyName = "domInteractive"
            };

            properties[27] = JsonMetadataServices.CreatePropertyInfo(options, info27);

            JsonPropertyInfoValues<double> info28 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DomContentLoadedEventStart",
                JsonPropertyName = "domContentLoadedEventStart"
            };

            properties[28] = JsonMetadataServices.CreatePropertyInfo(options, info28);

            JsonPropertyInfoValues<double> info29 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventEnd = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DomContentLoadedEventEnd",
                JsonPropertyName = "domContentLoadedEventEnd"
            };

            properties[29] = JsonMetadataServices.CreatePropertyInfo(options, info29);

            JsonPropertyInfoValues<double> info30 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomComplete,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomComplete = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DomComplete",
                JsonPropertyName = "domComplete"
            };

            properties[30] = JsonMetadataServices.CreatePropertyInfo(options, info30);

            JsonPropertyInfoValues<double> info31 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).LoadEventStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).LoadEventStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LoadEventStart",
                JsonPropertyName = "loadEventStart"
            };

            properties[31] = JsonMetadataServices.CreatePropertyInfo(options, info31);

            JsonPropertyInfoValues<double> info32 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).LoadEventEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).LoadEventEnd = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LoadEventEnd",
                JsonPropertyName = "loadEventEnd"
            };

            properties[32] = JsonMetadataServices.CreatePropertyInfo(options, info32);

            JsonPropertyInfoValues<string?> info33 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Type,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Type = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Type",
                JsonPropertyName = "type"
            };

            properties[33] = JsonMetadataServices.CreatePropertyInfo(options, info33);

            JsonPropertyInfoValues<int> info34 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RedirectCount,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RedirectCount = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RedirectCount",
                JsonPropertyName = "redirectCount"
            };

            properties[34] = JsonMetadataServices.CreatePropertyInfo(options, info34);

            JsonPropertyInfoValues<double> info35 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ActivationStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ActivationStart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActivationStart",
                JsonPropertyName = "activationStart"
            };

            properties[35] = JsonMetadataServices.CreatePropertyInfo(options, info35);

            JsonPropertyInfoValues<double> info36 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).CriticalCHRestart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).CriticalCHRestart = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CriticalCHRestart",
                JsonPropertyName = "criticalCHRestart"
            };

            properties[36] = JsonMetadataServices.CreatePropertyInfo(options, info36);

            JsonPropertyInfoValues<double> info37 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RenderTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RenderTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RenderTime",
                JsonPropertyName = "renderTime"
            };

            properties[37] = JsonMetadataServices.CreatePropertyInfo(options, info37);

            JsonPropertyInfoValues<double> info38 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).LoadTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).LoadTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LoadTime",
                JsonPropertyName = "loadTime"
            };

            properties[38] = JsonMetadataServices.CreatePropertyInfo(options, info38);

            JsonPropertyInfoValues<double> info39 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).FirstAnimatedFrameTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).FirstAnimatedFrameTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FirstAnimatedFrameTime",
                JsonPropertyName = "firstAnimatedFrameTime"
            };

            properties[39] = JsonMetadataServices.CreatePropertyInfo(options, info39);

            JsonPropertyInfoValues<string?> info40 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Id,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Id = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = "id"
            };

            properties[40] = JsonMetadataServices.CreatePropertyInfo(options, info40);

            return properties;
        }

        private void PageLoadDataSerializeHandler(Utf8JsonWriter writer, global::BravaVan.PageLoadData? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_entryType, value.EntryType);
            writer.WriteNumber(PropName_startTime, value.StartTime);
            writer.WriteNumber(PropName_duration, value.Duration);
            writer.WriteString(PropName_initiatorType, value.InitiatorType);
            writer.WriteString(PropName_deliveryType, value.DeliveryType);
            writer.WriteString(PropName_nextHopProtocol, value.NextHopProtocol);
            writer.WriteString(PropName_renderBlockingStatus, value.RenderBlockingStatus);
            writer.WriteNumber(PropName_workerStart, value.WorkerStart);
            writer.WriteNumber(PropName_redirectStart, value.RedirectStart);
            writer.WriteNumber(PropName_redirectEnd, value.RedirectEnd);
            writer.WriteNumber(PropName_fetchStart, value.FetchStart);
            writer.WriteNumber(PropName_domainLookupStart, value.DomainLookupStart);
            writer.WriteNumber(PropName_domainLookupEnd, value.DomainLookupEnd);
            writer.WriteNumber(PropName_connectStart, value.ConnectStart);
            writer.WriteNumber(PropName_secureConnectionStart, value.SecureConnectionStart);
            writer.WriteNumber(PropName_connectEnd, value.ConnectEnd);
            writer.WriteNumber(PropName_requestStart, value.RequestStart);
            writer.WriteNumber(PropName_responseStart, value.ResponseStart);
            writer.WriteNumber(PropName_firstInterimResponseStart, value.FirstInterimResponseStart);
            writer.WriteNumber(PropName_responseEnd, value.ResponseEnd);
            writer.WriteNumber(PropName_transferSize, value.TransferSize);
            writer.WriteNumber(PropName_encodedBodySize, value.EncodedBodySize);
            writer.WriteNumber(PropName_decodedBodySize, value.DecodedBodySize);
            writer.WriteNumber(PropName_responseStatus, value.ResponseStatus);
            writer.WriteNumber(PropName_unloadEventStart, value.UnloadEventStart);
            writer.WriteNumber(PropName_unloadEventEnd, value.UnloadEventEnd);
            writer.WriteNumber(PropName_domInteractive, value.DomInteractive);
            writer.WriteNumber(PropName_domContentLoadedEventStart, value.DomContentLoadedEventStart);
            writer.WriteNumber(PropName_domContentLoadedEventEnd, value.DomContentLoadedEventEnd);
            writer.WriteNumber(PropName_domComplete, value.DomComplete);
            writer.WriteNumber(PropName_loadEventStart, value.LoadEventStart);
            writer.WriteNumber(PropName_loadEventEnd, value.LoadEventEnd);
            writer.WriteString(PropName_type, value.Type);
            writer.WriteNumber(PropName_redirectCount, value.RedirectCount);
            writer.WriteNumber(PropName_activationStart, value.ActivationStart);
            writer.WriteNumber(PropName_criticalCHRestart, value.CriticalCHRestart);
            writer.WriteNumber(PropName_renderTime, value.RenderTime);
            writer.WriteNumber(PropName_loadTime, value.LoadTime);
            writer.WriteNumber(PropName_firstAnimatedFrameTime, value.FirstAnimatedFrameTime);
            writer.WriteString(PropName_id, value.Id);

            writer.WriteEndObject();
        }

        private static readonly JsonEncodedText PropName_browserName = JsonEncodedText.Encode("browserName");
        private static readonly JsonEncodedText PropName_browserVersion = JsonEncodedText.Encode("browserVersion");
        private static readonly JsonEncodedText PropName_extensionVersion = JsonEncodedText.Encode("extensionVersion");
        private static readonly JsonEncodedText PropName_Signature = JsonEncodedText.Encode("Signature");
        private static readonly JsonEncodedText PropName_TimeStamp = JsonEncodedText.Encode("TimeStamp");
        private static readonly JsonEncodedText PropName_userId = JsonEncodedText.Encode("userId");
        private static readonly JsonEncodedText PropName_UserSessionId = JsonEncodedText.Encode("UserSessionId");
        private static readonly JsonEncodedText PropName_name = JsonEncodedText.Encode("name");
        private static readonly JsonEncodedText PropName_entryType = JsonEncodedText.Encode("entryType");
        private static readonly JsonEncodedText PropName_startTime = JsonEncodedText.Encode("startTime");
        private static readonly JsonEncodedText PropName_duration = JsonEncodedText.Encode("duration");
        private static readonly JsonEncodedText PropName_initiatorType = JsonEncodedText.Encode("initiatorType");
        private static readonly JsonEncodedText PropName_deliveryType = JsonEncodedText.Encode("deliveryType");
        private static readonly JsonEncodedText PropName_nextHopProtocol = JsonEncodedText.Encode("nextHopProtocol");
        private static readonly JsonEncodedText PropName_renderBlockingStatus = JsonEncodedText.Encode("renderBlockingStatus");
        private static readonly JsonEncodedText PropName_workerStart = JsonEncodedText.Encode("workerStart");
        private static readonly JsonEncodedText PropName_redirectStart = JsonEncodedText.Encode("redirectStart");
        private static readonly JsonEncodedText PropName_redirectEnd = JsonEncodedText.Encode("redirectEnd");
        private static readonly JsonEncodedText PropName_fetchStart = JsonEncodedText.Encode("fetchStart");
        private static readonly JsonEncodedText PropName_domainLookupStart = JsonEncodedText.Encode("domainLookupStart");
        private static readonly JsonEncodedText PropName_domainLookupEnd = JsonEncodedText.Encode("domainLookupEnd");
        private static readonly JsonEncodedText PropName_connectStart = JsonEncodedText.Encode("connectStart");
        private static readonly JsonEncodedText PropName_secureConnectionStart = JsonEncodedText.Encode("secureConnectionStart");
        private static readonly JsonEncodedText PropName_connectEnd = JsonEncodedText.Encode("connectEnd");
        private static readonly JsonEncodedText PropName_requestStart = JsonEncodedText.Encode("requestStart");
        private static readonly JsonEncodedText PropName_responseStart = JsonEncodedText.Encode("responseStart");
        private static readonly JsonEncodedText PropName_firstInterimResponseStart = JsonEncodedText.Encode("firstInterimResponseStart");
        private static readonly JsonEncodedText PropName_responseEnd = JsonEncodedText.Encode("responseEnd");
        private static readonly JsonEncodedText PropName_transferSize = JsonEncodedText.Encode("transferSize");
        private static readonly JsonEncodedText PropName_encodedBodySize = JsonEncodedText.Encode("encodedBodySize");
        private static readonly JsonEncodedText PropName_decodedBodySize = JsonEncodedText.Encode("decodedBodySize");
        private static readonly JsonEncodedText PropName_responseStatus = JsonEncodedText.Encode("responseStatus");
        private static readonly JsonEncodedText PropName_unloadEventStart = JsonEncodedText.Encode("unloadEventStart");
        private static readonly JsonEncodedText PropName_unloadEventEnd = JsonEncodedText.Encode("unloadEventEnd");
        private static readonly JsonEncodedText PropName_domInteractive = JsonEncodedText.Encode("domInteractive");
        private static readonly JsonEncodedText PropName_domContentLoadedEventStart = JsonEncodedText.Encode("domContentLoadedEventStart");
        private static readonly JsonEncodedText PropName_domContentLoadedEventEnd = JsonEncodedText.Encode("domContentLoadedEventEnd");
        private static readonly JsonEncodedText PropName_domComplete = JsonEncodedText.Encode("domComplete");
        private static readonly JsonEncodedText PropName_loadEventStart = JsonEncodedText.Encode("loadEventStart");
        private static readonly JsonEncodedText PropName_loadEventEnd = JsonEncodedText.Encode("loadEventEnd");
        private static readonly JsonEncodedText PropName_type = JsonEncodedText.Encode("type");
        private static readonly JsonEncodedText PropName_redirectCount = JsonEncodedText.Encode("redirectCount");
        private static readonly JsonEncodedText PropName_activationStart = JsonEncodedText.Encode("activationStart");
        private static readonly JsonEncodedText PropName_criticalCHRestart = JsonEncodedText.Encode("criticalCHRestart");
        private static readonly JsonEncodedText PropName_renderTime = JsonEncodedText.Encode("renderTime");
        private static readonly JsonEncodedText PropName_loadTime = JsonEncodedText.Encode("loadTime");
        private static readonly JsonEncodedText PropName_firstAnimatedFrameTime = JsonEncodedText.Encode("firstAnimatedFrameTime");
        private static readonly JsonEncodedText PropName_id = JsonEncodedText.Encode("id");
        private static readonly JsonEncodedText PropName_MessageMetadata = JsonEncodedText.Encode("MessageMetadata");
        private static readonly JsonEncodedText PropName_MessageType = JsonEncodedText.Encode("MessageType");
        private static readonly JsonEncodedText PropName_Message = JsonEncodedText.Encode("Message");
        private static readonly JsonEncodedText PropName_pageLoadType = JsonEncodedText.Encode("pageLoadType");
        private static readonly JsonEncodedText PropName_documentId = JsonEncodedText.Encode("documentId");
        private static readonly JsonEncodedText PropName_url = JsonEncodedText.Encode("url");
        private static readonly JsonEncodedText PropName_tabCount = JsonEncodedText.Encode("tabCount");
        private static readonly JsonEncodedText PropName_tabCountDiscarded = JsonEncodedText.Encode("tabCountDiscarded");
        private static readonly JsonEncodedText PropName_tabCountFrozen = JsonEncodedText.Encode("tabCountFrozen");
        private static readonly JsonEncodedText PropName_navigationId = JsonEncodedText.Encode("navigationId");
        private static readonly JsonEncodedText PropName_tabTitle = JsonEncodedText.Encode("tabTitle");
        private static readonly JsonEncodedText PropName_timestampHardNavigationTimeOrigin = JsonEncodedText.Encode("timestampHardNavigationTimeOrigin");
        private static readonly JsonEncodedText PropName_data = JsonEncodedText.Encode("data");
        private JsonTypeInfo<global::BravaVan.PageLoadMessageArray>? _PageLoadMessageArray;

        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::BravaVan.PageLoadMessageArray> PageLoadMessageArray => _PageLoadMessageArray ??= (JsonTypeInfo<global::BravaVan.PageLoadMessageArray>)Options.GetTypeInfo(typeof(global::BravaVan.PageLoadMessageArray));

        private JsonTypeInfo<global::BravaVan.PageLoadMessageArray> Create_PageLoadMessageArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.PageLoadMessageArray>(options, out JsonTypeInfo<global::BravaVan.PageLoadMessageArray> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::BravaVan.PageLoadMessageArray> objectInfo = new JsonObjectInfoValues<global::BravaVan.PageLoadMessageArray>
                {
                    ObjectCreator = () => new global::BravaVan.PageLoadMessageArray(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PageLoadMessageArrayPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = PageLoadMessageArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::BravaVan.PageLoadMessageArray>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] PageLoadMessageArrayPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            JsonPropertyInfoValues<global::BravaVan.MessageMetaData?> info0 = new JsonPropertyInfoValues<global::BravaVan.MessageMetaData?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageArray)obj).MessageMetadata,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageArray)obj).MessageMetadata = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageMetadata",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<string?> info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageArray)obj).MessageType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageArray)obj).MessageType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MessageType",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<global::BravaVan.PageLoadMessageDataArray?> info2 = new JsonPropertyInfoValues<global::BravaVan.PageLoadMessageDataArray?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageArray)obj).Message,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageArray)obj).Message = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Message",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        private void PageLoadMessageArraySerializeHandler(Utf8JsonWriter writer, global::BravaVan.PageLoadMessageArray? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_MessageMetadata);
            MessageMetaDataSerializeHandler(writer, value.MessageMetadata);
            writer.WriteString(PropName_MessageType, value.MessageType);

            writer.WritePropertyName(PropName_Message);
            PageLoadMessageDataArraySerializeHandler(writer, value.Message);

            writer.WriteEndObject();
        }

        private JsonTypeInfo<global::BravaVan.PageLoadMessageDataArray> Create_PageLoadMessageDataArray(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.PageLoadMessageDataArray>(options, out JsonTypeInfo<global::BravaVan.PageLoadMessageDataArray> jsonTypeInfo))
            {
                JsonObjectInfoValues<global::BravaVan.PageLoadMessageDataArray> objectInfo = new JsonObjectInfoValues<global::BravaVan.PageLoadMessageDataArray>
                {
                    ObjectCreator = () => new global::BravaVan.PageLoadMessageDataArray(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PageLoadMessageDataArrayPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = PageLoadMessageDataArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::BravaVan.PageLoadMessageDataArray>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private static JsonPropertyInfo[] PageLoadMessageDataArrayPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[10];

            JsonPropertyInfoValues<string?> info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).PageLoadType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).PageLoadType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PageLoadType",
                JsonPropertyName = "pageLoadType"
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            JsonPropertyInfoValues<string?> info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).DocumentId,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).DocumentId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "DocumentId",
                JsonPropertyName = "documentId"
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            JsonPropertyInfoValues<string?> info2 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).Url,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).Url = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Url",
                JsonPropertyName = "url"
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            JsonPropertyInfoValues<int> info3 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).TabCount,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).TabCount = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TabCount",
                JsonPropertyName = "tabCount"
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            JsonPropertyInfoValues<int> info4 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).TabCountDiscarded,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).TabCountDiscarded = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TabCountDiscarded",
                JsonPropertyName = "tabCountDiscarded"
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            JsonPropertyInfoValues<int> info5 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).TabCountFrozen,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).TabCountFrozen = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TabCountFrozen",
                JsonPropertyName = "tabCountFrozen"
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            JsonPropertyInfoValues<string?> info6 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).NavigationId,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).NavigationId = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NavigationId",
                JsonPropertyName = "navigationId"
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            JsonPropertyInfoValues<string?> info7 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).TabTitle,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).TabTitle = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TabTitle",
                JsonPropertyName = "tabTitle"
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

            JsonPropertyInfoValues<double> info8 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).TimestampHardNavigationTimeOrigin,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).TimestampHardNavigationTimeOrigin = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TimestampHardNavigationTimeOrigin",
                JsonPropertyName = "timestampHardNavigationTimeOrigin"
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            JsonPropertyInfoValues<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>?> info9 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataArray)obj).Data,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataArray)obj).Data = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Data",
                JsonPropertyName = "data"
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);

            return properties;
        }

        private void PageLoadMessageDataArraySerializeHandler(Utf8JsonWriter writer, global::BravaVan.PageLoadMessageDataArray? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WriteString(PropName_pageLoadType, value.PageLoadType);
            writer.WriteString(PropName_documentId, value.DocumentId);
            writer.WriteString(PropName_url, value.Url);
            writer.WriteNumber(PropName_tabCount, value.TabCount);
            writer.WriteNumber(PropName_tabCountDiscarded, value.TabCountDiscarded);
            writer.WriteNumber(PropName_tabCountFrozen, value.TabCountFrozen);
            writer.WriteString(PropName_navigationId, value.NavigationId);
            writer.WriteString(PropName_tabTitle, value.TabTitle);
            writer.WriteNumber(PropName_timestampHardNavigationTimeOrigin, value.TimestampHardNavigationTimeOrigin);

            writer.WritePropertyName(PropName_data);
            ListPageLoadDataSerializeHandler(writer, value.Data);

            writer.WriteEndObject();
        }

        private JsonTypeInfo<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>> Create_ListPageLoadData(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>>(options, out JsonTypeInfo<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>> collectionInfo = new JsonCollectionInfoValues<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>>
                {
                    ObjectCreator = () => new global::System.Collections.Generic.List<global::BravaVan.PageLoadData>(),
                    SerializeHandler = ListPageLoadDataSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<global::System.Collections.Generic.List<global::BravaVan.PageLoadData>, global::BravaVan.PageLoadData>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private void ListPageLoadDataSerializeHandler(Utf8JsonWriter writer, global::System.Collections.Generic.List<global::BravaVan.PageLoadData>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                PageLoadDataSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
