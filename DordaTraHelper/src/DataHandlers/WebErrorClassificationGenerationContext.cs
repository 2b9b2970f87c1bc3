namespace DordaTraHelper.DataHandlers
{
    using System;
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    
    [JsonSerializable(typeof(WebErrorClassification))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "8.0.12.16413")]
    internal class WebErrorClassificationGenerationContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        private static readonly JsonSerializerOptions s_defaultOptions = new JsonSerializerOptions();

        private JsonTypeInfo<DordaTraHelper.DataHandlers.WebErrorClassification>? _WebErrorClassification;

        /// <summary>
        /// Defines the default <see cref="JsonSerializerContext"/> implementation for <see cref="WebErrorClassificationGenerationContext"/>.
        /// </summary>
        public static WebErrorClassificationGenerationContext Default { get; } = new WebErrorClassificationGenerationContext(new JsonSerializerOptions(s_defaultOptions));
        /// <summary>
        /// The default <see cref="JsonSerializerOptions"/> instance.
        /// </summary>
        protected override JsonSerializerOptions? GeneratedSerializerOptions { get; } = s_defaultOptions;

        private static readonly JsonEncodedText PropName_Hard = JsonEncodedText.Encode("Hard");
        private static readonly JsonEncodedText PropName_WEBNAV = JsonEncodedText.Encode("WEBNAV");
        private static readonly JsonEncodedText PropName_WEBREQ = JsonEncodedText.Encode("WEBREQ");
        private static readonly JsonEncodedText PropName_HTTPSTATUS = JsonEncodedText.Encode("HTTPSTATUS");

        /// <summary>
        /// Gets the <see cref="JsonTypeInfo{T}"/> for <see cref="WebErrorClassification"/>.
        /// </summary>
        public JsonTypeInfo<DordaTraHelper.DataHandlers.WebErrorClassification> WebErrorClassification
        {
            get => _WebErrorClassification ??= (JsonTypeInfo<DordaTraHelper.DataHandlers.WebErrorClassification>)Options.GetTypeInfo(typeof(DordaTraHelper.DataHandlers.WebErrorClassification));
        }

        private JsonTypeInfo<DordaTraHelper.DataHandlers.WebErrorClassification> Create_WebErrorClassification(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<DordaTraHelper.DataHandlers.WebErrorClassification>(options, out JsonTypeInfo<DordaTraHelper.DataHandlers.WebErrorClassification> jsonTypeInfo))
            {
                JsonObjectInfoValues<DordaTraHelper.DataHandlers.WebErrorClassification> objectInfo = new()
                {
                    ObjectCreator = static () => new DordaTraHelper.DataHandlers.WebErrorClassification(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => WebErrorClassificationPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = WebErrorClassificationSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<DordaTraHelper.DataHandlers.WebErrorClassification>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
                
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] WebErrorClassificationPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<global::DordaTraHelper.DataHandlers.WebErrorClassificationTypes>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DordaTraHelper.DataHandlers.WebErrorClassification),
                Converter = null,
                Getter = static obj => ((DordaTraHelper.DataHandlers.WebErrorClassification)obj).Hard,
                Setter = static (obj, value) => ((DordaTraHelper.DataHandlers.WebErrorClassification)obj).Hard = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Hard",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            return properties;
        }

        private void WebErrorClassificationSerializeHandler(Utf8JsonWriter writer, DordaTraHelper.DataHandlers.WebErrorClassification? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_Hard);
            WebErrorClassificationTypesSerializeHandler(writer, value.Hard);

            writer.WriteEndObject();
        }
        private JsonTypeInfo<DordaTraHelper.DataHandlers.WebErrorClassificationTypes> Create_WebErrorClassificationTypes(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<DordaTraHelper.DataHandlers.WebErrorClassificationTypes>(options, out JsonTypeInfo<DordaTraHelper.DataHandlers.WebErrorClassificationTypes> jsonTypeInfo))
            {
                JsonObjectInfoValues<DordaTraHelper.DataHandlers.WebErrorClassificationTypes> objectInfo = new()
                {
                    ObjectCreator = static () => new DordaTraHelper.DataHandlers.WebErrorClassificationTypes(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => WebErrorClassificationTypesPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = WebErrorClassificationTypesSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<DordaTraHelper.DataHandlers.WebErrorClassificationTypes>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
                
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private static JsonPropertyInfo[] WebErrorClassificationTypesPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DordaTraHelper.DataHandlers.WebErrorClassificationTypes),
                Converter = null,
                Getter = static obj => ((DordaTraHelper.DataHandlers.WebErrorClassificationTypes)obj).WEBNAV,
                Setter = static (obj, value) => ((DordaTraHelper.DataHandlers.WebErrorClassificationTypes)obj).WEBNAV = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "WEBNAV",
                JsonPropertyName = null
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            var info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DordaTraHelper.DataHandlers.WebErrorClassificationTypes),
                Converter = null,
                Getter = static obj => ((DordaTraHelper.DataHandlers.WebErrorClassificationTypes)obj).WEBREQ,
                Setter = static (obj, value) => ((DordaTraHelper.DataHandlers.WebErrorClassificationTypes)obj).WEBREQ = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "WEBREQ",
                JsonPropertyName = null
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
            var info2 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(DordaTraHelper.DataHandlers.WebErrorClassificationTypes),
                Converter = null,
                Getter = static obj => ((DordaTraHelper.DataHandlers.WebErrorClassificationTypes)obj).HTTPSTATUS,
                Setter = static (obj, value) => ((DordaTraHelper.DataHandlers.WebErrorClassificationTypes)obj).HTTPSTATUS = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "HTTPSTATUS",
                JsonPropertyName = null
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            return properties;
        }

        private void WebErrorClassificationTypesSerializeHandler(Utf8JsonWriter writer, DordaTraHelper.DataHandlers.WebErrorClassificationTypes? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_WEBNAV);
            ListStringSerializeHandler(writer, value.WEBNAV);

            writer.WritePropertyName(PropName_WEBREQ);
            ListStringSerializeHandler(writer, value.WEBREQ);

            writer.WritePropertyName(PropName_HTTPSTATUS);
            ListStringSerializeHandler(writer, value.HTTPSTATUS);

            writer.WriteEndObject();
        }
        private JsonTypeInfo<List<string>> Create_ListString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<string>>(options, out JsonTypeInfo<List<string>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<string>> collectionInfo = new()
                {
                    ObjectCreator = static () => new List<string>(),
                    SerializeHandler = ListStringSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<string>, string>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = null;
                
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        private void ListStringSerializeHandler(Utf8JsonWriter writer, List<string>? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                writer.WriteStringValue(value[i]);
            }

            writer.WriteEndArray();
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

        /// <summary>
        /// Initializes a new instance of the <see cref="WebErrorClassificationGenerationContext"/> class.
        /// </summary>
        /// <param name="options">The runtime provided options to use.</param>
        public WebErrorClassificationGenerationContext(JsonSerializerOptions options) : base(options)
        {
        }

        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);

            if (converter != null)
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            jsonTypeInfo = null!;
            return false;
        }

        private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    return ExpandConverter(type, converter, options, validateConverter: false);
                }
            }

            return null;
        }

        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateConverter = true)
        {
            if (validateConverter)
            {
                if (!converter.CanConvert(type))
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
                }
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options);
                if (converter is null || converter is JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <inheritdoc/>
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? info);
            return info;
        }

        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(DordaTraHelper.DataHandlers.WebErrorClassification))
            {
                return Create_WebErrorClassification(options);
            }
            if (type == typeof(DordaTraHelper.DataHandlers.WebErrorClassificationTypes))
            {
                return Create_WebErrorClassificationTypes(options);
            }
            if (type == typeof(System.Collections.Generic.List<string>))
            {
                return Create_ListString(options);
            }
            if (type == typeof(string))
            {
                return Create_String(options);
            }
            return null;
        }
    }
}
