/*
 * Supplies System.Text.Json with fixed, reflection-free serialization metadata and direct write
 * routines for a page-load message whose root object holds a metadata block, a message type string
 * and a message body that nests one page-load timing record. Callers get metadata through the
 * Default instance or the PageLoadMessageNonArray property, which ask Options; Options calls back
 * into the explicit IJsonTypeInfoResolver.GetTypeInfo, which picks a Create_ method by exact type.
 * Each Create_ method first lets a converter registered in the options take over the type, and
 * otherwise builds object metadata whose property list is filled lazily by a matching PropInit
 * method. The SerializeHandler methods write the same members directly with the pre-encoded names,
 * so the names and order in the handlers and in the PropInit lists must be changed together.
 */
using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace BravaVan
{
    /// <summary>
    /// A serializer context rooted at PageLoadMessageNonArray; besides the root it answers only for
    /// MessageMetaData, PageLoadMessageDataNonArray, PageLoadData, double, int and string, the
    /// types reachable from the root's members. It implements IJsonTypeInfoResolver explicitly, so
    /// the dispatching GetTypeInfo(Type, options) is reached only through the interface, normally
    /// when Options resolves a type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "8.0.12.16413")]
    [global::System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::BravaVan.PageLoadMessageNonArray))]
    public class PageLoadMessageNonArrayGenerationContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Cache for the root type metadata, empty until the PageLoadMessageNonArray property is
        /// first read and then reused on every later read from this instance.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadMessageNonArray> _PageLoadMessageNonArray;

        /// <summary>
        /// Property names are escaped into JsonEncodedText once, when the type is initialised, so
        /// the serialize handlers can write them without escaping on each call. Each text must
        /// match the JsonPropertyName given in the PropInit lists, or the handler path and the
        /// metadata path would give different JSON for the same object.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_browserName = global::System.Text.Json.JsonEncodedText.Encode(@"browserName");
        /// <summary>
        /// Names in this group belong to MessageMetaData and are written by
        /// MessageMetaDataSerializeHandler in the order declared here.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_browserVersion = global::System.Text.Json.JsonEncodedText.Encode(@"browserVersion");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_extensionVersion = global::System.Text.Json.JsonEncodedText.Encode(@"extensionVersion");
        /// <summary>
        /// Kept in PascalCase to match the JsonPropertyName "Signature" set for the Signature
        /// property, unlike the camel-case names around it.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Signature = global::System.Text.Json.JsonEncodedText.Encode(@"Signature");
        /// <summary>
        /// The wire name is "TimeStamp" with a capital S while the CLR property is Timestamp; with
        /// default case-sensitive matching, input spelled "timestamp" or "Timestamp" would not bind
        /// to it.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_TimeStamp = global::System.Text.Json.JsonEncodedText.Encode(@"TimeStamp");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_userId = global::System.Text.Json.JsonEncodedText.Encode(@"userId");
        /// <summary>
        /// PascalCase here as well, so "userId" and "UserSessionId" sit side by side in one object
        /// with different casing.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_UserSessionId = global::System.Text.Json.JsonEncodedText.Encode(@"UserSessionId");
        /// <summary>
        /// From here to "id", names belong to PageLoadData and are written by
        /// PageLoadDataSerializeHandler in this order.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_name = global::System.Text.Json.JsonEncodedText.Encode(@"name");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_entryType = global::System.Text.Json.JsonEncodedText.Encode(@"entryType");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_startTime = global::System.Text.Json.JsonEncodedText.Encode(@"startTime");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_duration = global::System.Text.Json.JsonEncodedText.Encode(@"duration");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_initiatorType = global::System.Text.Json.JsonEncodedText.Encode(@"initiatorType");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_deliveryType = global::System.Text.Json.JsonEncodedText.Encode(@"deliveryType");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_nextHopProtocol = global::System.Text.Json.JsonEncodedText.Encode(@"nextHopProtocol");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_renderBlockingStatus = global::System.Text.Json.JsonEncodedText.Encode(@"renderBlockingStatus");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_workerStart = global::System.Text.Json.JsonEncodedText.Encode(@"workerStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_redirectStart = global::System.Text.Json.JsonEncodedText.Encode(@"redirectStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_redirectEnd = global::System.Text.Json.JsonEncodedText.Encode(@"redirectEnd");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_fetchStart = global::System.Text.Json.JsonEncodedText.Encode(@"fetchStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_domainLookupStart = global::System.Text.Json.JsonEncodedText.Encode(@"domainLookupStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_domainLookupEnd = global::System.Text.Json.JsonEncodedText.Encode(@"domainLookupEnd");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_connectStart = global::System.Text.Json.JsonEncodedText.Encode(@"connectStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_secureConnectionStart = global::System.Text.Json.JsonEncodedText.Encode(@"secureConnectionStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_connectEnd = global::System.Text.Json.JsonEncodedText.Encode(@"connectEnd");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_requestStart = global::System.Text.Json.JsonEncodedText.Encode(@"requestStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_responseStart = global::System.Text.Json.JsonEncodedText.Encode(@"responseStart");
        /// <summary>
        /// Same text as the JsonPropertyName of FirstInterimResponseStart, slot 19 of the
        /// PageLoadData list.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_firstInterimResponseStart = global::System.Text.Json.JsonEncodedText.Encode(@"firstInterimResponseStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_responseEnd = global::System.Text.Json.JsonEncodedText.Encode(@"responseEnd");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_transferSize = global::System.Text.Json.JsonEncodedText.Encode(@"transferSize");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_encodedBodySize = global::System.Text.Json.JsonEncodedText.Encode(@"encodedBodySize");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_decodedBodySize = global::System.Text.Json.JsonEncodedText.Encode(@"decodedBodySize");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_responseStatus = global::System.Text.Json.JsonEncodedText.Encode(@"responseStatus");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_unloadEventStart = global::System.Text.Json.JsonEncodedText.Encode(@"unloadEventStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_unloadEventEnd = global::System.Text.Json.JsonEncodedText.Encode(@"unloadEventEnd");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_domInteractive = global::System.Text.Json.JsonEncodedText.Encode(@"domInteractive");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_domContentLoadedEventStart = global::System.Text.Json.JsonEncodedText.Encode(@"domContentLoadedEventStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_domContentLoadedEventEnd = global::System.Text.Json.JsonEncodedText.Encode(@"domContentLoadedEventEnd");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_domComplete = global::System.Text.Json.JsonEncodedText.Encode(@"domComplete");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_loadEventStart = global::System.Text.Json.JsonEncodedText.Encode(@"loadEventStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_loadEventEnd = global::System.Text.Json.JsonEncodedText.Encode(@"loadEventEnd");
        /// <summary>
        /// Written as a string; it is distinct from the root "MessageType" name and from
        /// "pageLoadType" in the message body.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_type = global::System.Text.Json.JsonEncodedText.Encode(@"type");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_redirectCount = global::System.Text.Json.JsonEncodedText.Encode(@"redirectCount");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_activationStart = global::System.Text.Json.JsonEncodedText.Encode(@"activationStart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_criticalCHRestart = global::System.Text.Json.JsonEncodedText.Encode(@"criticalCHRestart");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_renderTime = global::System.Text.Json.JsonEncodedText.Encode(@"renderTime");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_loadTime = global::System.Text.Json.JsonEncodedText.Encode(@"loadTime");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_firstAnimatedFrameTime = global::System.Text.Json.JsonEncodedText.Encode(@"firstAnimatedFrameTime");
        /// <summary>
        /// The last PageLoadData name; it closes the PageLoadData object in the handler.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_id = global::System.Text.Json.JsonEncodedText.Encode(@"id");
        /// <summary>
        /// From here to "data", names belong to PageLoadMessageDataNonArray.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_pageLoadType = global::System.Text.Json.JsonEncodedText.Encode(@"pageLoadType");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_documentId = global::System.Text.Json.JsonEncodedText.Encode(@"documentId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_url = global::System.Text.Json.JsonEncodedText.Encode(@"url");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_tabCount = global::System.Text.Json.JsonEncodedText.Encode(@"tabCount");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_navigationId = global::System.Text.Json.JsonEncodedText.Encode(@"navigationId");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_tabTitle = global::System.Text.Json.JsonEncodedText.Encode(@"tabTitle");
        /// <summary>
        /// Matches the JsonPropertyName of TimestampHardNavigationTimeOrigin, a double written as a
        /// JSON number.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_timestampHardNavigationTimeOrigin = global::System.Text.Json.JsonEncodedText.Encode(@"timestampHardNavigationTimeOrigin");
        /// <summary>
        /// Introduces the nested PageLoadData object; the handler writes it with WritePropertyName
        /// and then hands the value to PageLoadDataSerializeHandler.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_data = global::System.Text.Json.JsonEncodedText.Encode(@"data");
        /// <summary>
        /// The three root names carry the CLR property names verbatim because the root PropInit
        /// list gives those properties no JsonPropertyName; the handler always writes this fixed
        /// text, whatever naming policy the options carry.
        /// </summary>
        private static readonly global::System.Text.Json.JsonEncodedText PropName_MessageMetadata = global::System.Text.Json.JsonEncodedText.Encode(@"MessageMetadata");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_MessageType = global::System.Text.Json.JsonEncodedText.Encode(@"MessageType");
        private static readonly global::System.Text.Json.JsonEncodedText PropName_Message = global::System.Text.Json.JsonEncodedText.Encode(@"Message");
        /// <summary>
        /// This must be initialised before Default is built. Static initialisers run in textual
        /// order, so it stands above Default, which copies it.
        /// </summary>
        private static readonly global::System.Text.Json.JsonSerializerOptions s_defaultOptions = new();

        /// <summary>
        /// The default context instance, built on a copy of the default <see cref="global::System.Text.Json.JsonSerializerOptions"/>.
        /// </summary>
        public static global::BravaVan.PageLoadMessageNonArrayGenerationContext Default { get; } = new global::BravaVan.PageLoadMessageNonArrayGenerationContext(new global::System.Text.Json.JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// Builds metadata for double, the type of most PageLoadData timing members and of
        /// TimestampHardNavigationTimeOrigin.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> Create_Double(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter in options.Converters that accepts double takes precedence; only when
            // none does is the library's built-in double converter used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<double>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<double> jsonTypeInfo))
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<double>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.DoubleConverter);

            // Set on both branches so the returned metadata records this context as the resolver
            // that produced it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds object metadata for MessageMetaData: creation through its parameterless
        /// constructor, a lazily built property list and a direct write handler.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.MessageMetaData> Create_MessageMetaData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If a converter in the options claims MessageMetaData, that converter's value
            // metadata is returned and none of the object metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.MessageMetaData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.MessageMetaData> jsonTypeInfo))
            {
                // No parameterized constructor and no constructor parameter metadata are given, so
                // reading JSON always creates an empty instance first and then assigns properties
                // one by one through the setters.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.MessageMetaData> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.MessageMetaData>
                {
                    // Members absent from the input JSON keep whatever the parameterless
                    // constructor gave them, because only members present in the input reach a
                    // setter.
                    ObjectCreator = static () => new global::BravaVan.MessageMetaData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => MessageMetaDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = MessageMetaDataSerializeHandler
                };

                // The library combines the creator, property initializer and handler into one
                // JsonTypeInfo for the given options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::BravaVan.MessageMetaData>(options, objectInfo);
                // Null means no number handling is set for this type itself, leaving number
                // handling to the options and properties.
                jsonTypeInfo.NumberHandling = null;
            }

            // Recorded here as in every Create_ method, after both the converter branch and the
            // object branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the seven MessageMetaData members for reading and for metadata-driven writing;
        /// invoked lazily through PropertyMetadataInitializer rather than when the type metadata is
        /// created.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] MessageMetaDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 7 must equal the number of info blocks below; adding a member without
            // growing the array would throw IndexOutOfRangeException on the new slot, and growing
            // it without filling a slot would leave a null entry.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[7];
            // Every entry follows the same pattern: a public, non-virtual property with no custom
            // converter, no ignore condition and no number handling of its own, so each falls back
            // to the options for those.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                // Getter and Setter cast the boxed object to MessageMetaData; they are only valid
                // for instances of that type, which the library guarantees by attaching them to
                // this type's metadata.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).BrowserName,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).BrowserName = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BrowserName",
                JsonPropertyName = "browserName"
            };
            // The generic argument string? selects the string metadata, so this slot is served by
            // Create_String through the resolver unless a converter in the options claims string.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);
            // BrowserVersion reads and writes as "browserVersion"; with case-sensitive matching
            // "BrowserVersion" in input would be ignored as unmapped.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).BrowserVersion,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).BrowserVersion = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "BrowserVersion",
                JsonPropertyName = "browserVersion"
            };
            // Slot 1 of 7, matching the second name written by the handler.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);
            // ExtensionVersion maps to "extensionVersion" and, like the two entries above, is a
            // nullable string, so a JSON null in input sets it to null.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).ExtensionVersion,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).ExtensionVersion = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ExtensionVersion",
                JsonPropertyName = "extensionVersion"
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);
            // Signature is the one string member here whose JSON name keeps the CLR casing
            // exactly.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).Signature,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).Signature = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Signature",
                JsonPropertyName = "Signature"
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info3);
            // Timestamp is stored as a string, not a date type, so any JSON string is accepted as
            // is and no date parsing happens during reading.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                // The PropertyName "Timestamp" and the JsonPropertyName "TimeStamp" differ only in
                // casing; the JSON name is the one that matters on the wire.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).Timestamp,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).Timestamp = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Timestamp",
                JsonPropertyName = "TimeStamp"
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);
            // UserId maps to "userId" in camel case, unlike the PascalCase "UserSessionId" in the
            // next slot.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).UserId,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).UserId = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "UserId",
                JsonPropertyName = "userId"
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info5);
            // UserSessionId is the only int member of MessageMetaData; reading a JSON value such
            // as 4.5 or a number beyond the int range fails with a JsonException rather than being
            // rounded or wrapped.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.MessageMetaData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.MessageMetaData)obj).UserSessionId,
                Setter = static (obj, value) => ((global::BravaVan.MessageMetaData)obj).UserSessionId = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "UserSessionId",
                JsonPropertyName = "UserSessionId"
            };
            // Slot 6 is the last; after it all seven slots from 0 to 6 are filled and the array is
            // handed back to the library.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info6);
            return properties;
        }
        /// <summary>
        /// Writes a MessageMetaData as one JSON object with seven members in fixed order, straight
        /// to the writer; it reads none of the property metadata and consults no converter or
        /// naming policy.
        /// </summary>
        private void MessageMetaDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::BravaVan.MessageMetaData value)
        {

            // A null value becomes the JSON literal null; this is what a caller gets when it
            // passes a null MessageMetadata from the root object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Opening and closing the object here is balanced by WriteEndObject below; an
            // exception thrown between them leaves the writer with an unclosed object.
            writer.WriteStartObject();
            // WriteString with a null string writes the property with a JSON null value, so null
            // string members still appear in the output as null.
            writer.WriteString(PropName_browserName, value.BrowserName);
            writer.WriteString(PropName_browserVersion, value.BrowserVersion);
            writer.WriteString(PropName_extensionVersion, value.ExtensionVersion);
            writer.WriteString(PropName_Signature, value.Signature);
            // The value of Timestamp goes out under the "TimeStamp" name, matching what the
            // property metadata expects on reading.
            writer.WriteString(PropName_TimeStamp, value.Timestamp);
            writer.WriteString(PropName_userId, value.UserId);
            // WriteNumber writes the int as a JSON integer; for example UserSessionId 42 becomes
            // "UserSessionId":42.
            writer.WriteNumber(PropName_UserSessionId, value.UserSessionId);
            // Closes the object started above, leaving the writer ready for the next member of the
            // enclosing root object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds object metadata for PageLoadData, the timing record nested under the "data"
        /// member of the message body, following the same converter-first pattern as the other
        /// Create_ methods.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadData> Create_PageLoadData(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter registered for PageLoadData replaces the whole object metadata,
            // including the 41-member property list.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.PageLoadData>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadData> jsonTypeInfo))
            {
                // As with MessageMetaData, reading creates a PageLoadData through its
                // parameterless constructor and then assigns members through setters.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.PageLoadData> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.PageLoadData>
                {
                    // Members missing from the input keep the values the parameterless constructor
                    // gives them.
                    ObjectCreator = static () => new global::BravaVan.PageLoadData(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PageLoadDataPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = PageLoadDataSerializeHandler
                };

                // Produces the JsonTypeInfo for PageLoadData bound to these options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::BravaVan.PageLoadData>(options, objectInfo);
                // No type-level number handling, so numbers follow the options and any property
                // settings.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as the originating resolver on whichever branch produced the
            // metadata.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the 41 PageLoadData members: string, double and int members interleaved in the
        /// same order the handler writes them.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PageLoadDataPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 41 must equal the number of info blocks, slots 0 to 40; the same count of
            // names is written by PageLoadDataSerializeHandler.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[41];
            // Each entry is a public, non-virtual property with no converter, no ignore condition
            // and no number handling of its own, like every entry in this method.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                // Getter and Setter cast the boxed object to PageLoadData; the JSON name is set
                // explicitly, so no naming policy changes it.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Name,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Name = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Name",
                JsonPropertyName = "name"
            };
            // Slot 0 holds Name, written first inside the "data" object.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);
            // EntryType is a nullable string mapped to "entryType".
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).EntryType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).EntryType = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "EntryType",
                JsonPropertyName = "entryType"
            };
            // Slot 1; after it the list reaches the first double member.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);
            // StartTime is a double; doubles are read from JSON numbers, and with the default
            // number handling a quoted number such as "12.5" is not accepted.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                // This is the first double entry; most of the entries that follow share the double
                // type and are resolved through Create_Double.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).StartTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).StartTime = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "StartTime",
                JsonPropertyName = "startTime"
            };
            // The generic argument double ties this slot to the double metadata from
            // Create_Double, or to a converter in the options that claims double.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info2);
            // Duration is a double mapped to "duration".
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Duration,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Duration = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Duration",
                JsonPropertyName = "duration"
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info3);
            // InitiatorType, DeliveryType, NextHopProtocol and RenderBlockingStatus, slots 4 to 7,
            // are the run of strings between the first doubles and the long run of timing doubles.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).InitiatorType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).InitiatorType = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "InitiatorType",
                JsonPropertyName = "initiatorType"
            };
            // Slot 4 of 41.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DeliveryType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DeliveryType = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DeliveryType",
                JsonPropertyName = "deliveryType"
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info5);
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).NextHopProtocol,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).NextHopProtocol = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "NextHopProtocol",
                JsonPropertyName = "nextHopProtocol"
            };
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info6);
            // RenderBlockingStatus is the last string before the timing doubles that run from slot
            // 8 to slot 20.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RenderBlockingStatus,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RenderBlockingStatus = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RenderBlockingStatus",
                JsonPropertyName = "renderBlockingStatus"
            };
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info7);
            // WorkerStart begins the run of double timing members from slot 8 to slot 20, each
            // written with WriteNumber in the handler.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).WorkerStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).WorkerStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "WorkerStart",
                JsonPropertyName = "workerStart"
            };
            // Slot 8 of 41.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info8);
            // RedirectStart and RedirectEnd occupy slots 9 and 10.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RedirectStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RedirectStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RedirectStart",
                JsonPropertyName = "redirectStart"
            };
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info9);
            // RedirectEnd, slot 10, is a double; the separate redirect count in slot 34 is an int.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RedirectEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RedirectEnd = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RedirectEnd",
                JsonPropertyName = "redirectEnd"
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info10);
            // FetchStart, slot 11, is another double timing member.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).FetchStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).FetchStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "FetchStart",
                JsonPropertyName = "fetchStart"
            };
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info11);
            // DomainLookupStart and DomainLookupEnd occupy slots 12 and 13.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomainLookupStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomainLookupStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DomainLookupStart",
                JsonPropertyName = "domainLookupStart"
            };
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info12);
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomainLookupEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomainLookupEnd = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DomainLookupEnd",
                JsonPropertyName = "domainLookupEnd"
            };
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info13);
            // ConnectStart, SecureConnectionStart and ConnectEnd occupy slots 14, 15 and 16, in
            // the same order the handler writes them.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ConnectStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ConnectStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ConnectStart",
                JsonPropertyName = "connectStart"
            };
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info14);
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).SecureConnectionStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).SecureConnectionStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "SecureConnectionStart",
                JsonPropertyName = "secureConnectionStart"
            };
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info15);
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ConnectEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ConnectEnd = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ConnectEnd",
                JsonPropertyName = "connectEnd"
            };
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info16);
            // RequestStart, slot 17, is followed by ResponseStart, FirstInterimResponseStart and
            // ResponseEnd in slots 18 to 20.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RequestStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RequestStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RequestStart",
                JsonPropertyName = "requestStart"
            };
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info17);
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ResponseStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ResponseStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ResponseStart",
                JsonPropertyName = "responseStart"
            };
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info18);
            // FirstInterimResponseStart carries the longest JSON name in this type; its text must
            // match PropName_firstInterimResponseStart exactly.
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).FirstInterimResponseStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).FirstInterimResponseStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "FirstInterimResponseStart",
                JsonPropertyName = "firstInterimResponseStart"
            };
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info19);
            // ResponseEnd in slot 20 is the last double before the four int members.
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ResponseEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ResponseEnd = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ResponseEnd",
                JsonPropertyName = "responseEnd"
            };
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info20);
            // TransferSize starts four int members, slots 21 to 24; reading fails for fractional
            // values such as 1024.5 or values above int.MaxValue, such as 3000000000, instead of
            // truncating them.
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // As an int, TransferSize is resolved through Create_Int32 rather than
                // Create_Double.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).TransferSize,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).TransferSize = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "TransferSize",
                JsonPropertyName = "transferSize"
            };
            // Slot 21; the generic argument int selects the int metadata.
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info21);
            // EncodedBodySize, slot 22, has the same int range limits as TransferSize.
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).EncodedBodySize,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).EncodedBodySize = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "EncodedBodySize",
                JsonPropertyName = "encodedBodySize"
            };
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info22);
            // DecodedBodySize, slot 23, is likewise an int.
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DecodedBodySize,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DecodedBodySize = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DecodedBodySize",
                JsonPropertyName = "decodedBodySize"
            };
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info23);
            // ResponseStatus, slot 24, is the last of the four ints; the handler writes it with
            // WriteNumber as a JSON integer.
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ResponseStatus,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ResponseStatus = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ResponseStatus",
                JsonPropertyName = "responseStatus"
            };
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info24);
            // UnloadEventStart starts a second run of double members, slots 25 to 32.
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).UnloadEventStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).UnloadEventStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "UnloadEventStart",
                JsonPropertyName = "unloadEventStart"
            };
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info25);
            // UnloadEventEnd, slot 26, pairs with UnloadEventStart.
            var info26 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).UnloadEventEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).UnloadEventEnd = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "UnloadEventEnd",
                JsonPropertyName = "unloadEventEnd"
            };
            properties[26] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info26);
            // DomInteractive, slot 27, is a double.
            var info27 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomInteractive,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomInteractive = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DomInteractive",
                JsonPropertyName = "domInteractive"
            };
            properties[27] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info27);
            // DomContentLoadedEventStart and DomContentLoadedEventEnd occupy slots 28 and 29.
            var info28 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DomContentLoadedEventStart",
                JsonPropertyName = "domContentLoadedEventStart"
            };
            properties[28] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info28);
            var info29 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomContentLoadedEventEnd = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DomContentLoadedEventEnd",
                JsonPropertyName = "domContentLoadedEventEnd"
            };
            properties[29] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info29);
            // DomComplete, slot 30, is a double.
            var info30 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).DomComplete,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).DomComplete = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DomComplete",
                JsonPropertyName = "domComplete"
            };
            properties[30] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info30);
            // LoadEventStart and LoadEventEnd occupy slots 31 and 32, closing the second run of
            // doubles.
            var info31 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).LoadEventStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).LoadEventStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "LoadEventStart",
                JsonPropertyName = "loadEventStart"
            };
            properties[31] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info31);
            var info32 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).LoadEventEnd,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).LoadEventEnd = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "LoadEventEnd",
                JsonPropertyName = "loadEventEnd"
            };
            properties[32] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info32);
            // Type, slot 33, is a string between the doubles and RedirectCount; its JSON name is
            // "type".
            var info33 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Type,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Type = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Type",
                JsonPropertyName = "type"
            };
            properties[33] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info33);
            // RedirectCount, slot 34, is an int, so a JSON value such as 2 reads and 2.0 or 2.5
            // fail; the surrounding members are doubles.
            var info34 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RedirectCount,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RedirectCount = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RedirectCount",
                JsonPropertyName = "redirectCount"
            };
            // Slot 34 uses the int metadata, unlike slots 33 and 35.
            properties[34] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info34);
            // ActivationStart, slot 35, starts the last run of doubles, slots 35 to 39.
            var info35 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).ActivationStart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).ActivationStart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "ActivationStart",
                JsonPropertyName = "activationStart"
            };
            properties[35] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info35);
            // CriticalCHRestart keeps its odd casing as given; the JSON name "criticalCHRestart"
            // must match PropName_criticalCHRestart exactly.
            var info36 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).CriticalCHRestart,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).CriticalCHRestart = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "CriticalCHRestart",
                JsonPropertyName = "criticalCHRestart"
            };
            properties[36] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info36);
            // RenderTime, LoadTime and FirstAnimatedFrameTime occupy slots 37 to 39.
            var info37 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).RenderTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).RenderTime = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "RenderTime",
                JsonPropertyName = "renderTime"
            };
            properties[37] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info37);
            var info38 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).LoadTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).LoadTime = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "LoadTime",
                JsonPropertyName = "loadTime"
            };
            properties[38] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info38);
            // FirstAnimatedFrameTime, slot 39, is the last double of PageLoadData.
            var info39 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).FirstAnimatedFrameTime,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).FirstAnimatedFrameTime = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "FirstAnimatedFrameTime",
                JsonPropertyName = "firstAnimatedFrameTime"
            };
            properties[39] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info39);
            // Id, slot 40, is the final member and a nullable string mapped to "id".
            var info40 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadData),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadData)obj).Id,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadData)obj).Id = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Id",
                JsonPropertyName = "id"
            };
            // Fills the last slot; all 41 slots, 0 to 40, are now set.
            properties[40] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info40);
            return properties;
        }
        /// <summary>
        /// Writes a PageLoadData as one JSON object with all 41 members in the order of the
        /// PropInit list, straight to the writer, without property metadata, converters or naming
        /// policy.
        /// </summary>
        private void PageLoadDataSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::BravaVan.PageLoadData value)
        {

            // A null PageLoadData becomes JSON null; this is the output for a message body whose
            // Data is null, giving "data":null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every member below is written unconditionally; the handler has no ignore conditions,
            // so default values such as 0 still appear.
            writer.WriteStartObject();
            // A null Name is written as "name":null rather than being left out.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_entryType, value.EntryType);
            // WriteNumber on a double rejects NaN and infinities with an ArgumentException, so a
            // timing member holding such a value stops the write partway through the object.
            writer.WriteNumber(PropName_startTime, value.StartTime);
            writer.WriteNumber(PropName_duration, value.Duration);
            writer.WriteString(PropName_initiatorType, value.InitiatorType);
            writer.WriteString(PropName_deliveryType, value.DeliveryType);
            writer.WriteString(PropName_nextHopProtocol, value.NextHopProtocol);
            writer.WriteString(PropName_renderBlockingStatus, value.RenderBlockingStatus);
            // Doubles are written in their shortest round-trip form; for example 12.5 is written
            // as 12.5 and 3 as 3.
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
            // The int members are written as JSON integers; for example TransferSize 1024 becomes
            // "transferSize":1024.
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
            // Type is written as a string between loadEventEnd and redirectCount, matching slot
            // 33.
            writer.WriteString(PropName_type, value.Type);
            writer.WriteNumber(PropName_redirectCount, value.RedirectCount);
            writer.WriteNumber(PropName_activationStart, value.ActivationStart);
            writer.WriteNumber(PropName_criticalCHRestart, value.CriticalCHRestart);
            writer.WriteNumber(PropName_renderTime, value.RenderTime);
            writer.WriteNumber(PropName_loadTime, value.LoadTime);
            writer.WriteNumber(PropName_firstAnimatedFrameTime, value.FirstAnimatedFrameTime);
            // Id is the last member, matching slot 40 of the property list.
            writer.WriteString(PropName_id, value.Id);
            // Closes the PageLoadData object; when called from the message body handler, the
            // writer is then back inside the body object.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds object metadata for PageLoadMessageDataNonArray, the body under the root
        /// "Message" member, which in turn holds one PageLoadData under "data".
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadMessageDataNonArray> Create_PageLoadMessageDataNonArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter claiming this type replaces the object metadata, and with it the nested
            // handling of "data".
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.PageLoadMessageDataNonArray>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadMessageDataNonArray> jsonTypeInfo))
            {
                // Reading creates the body through its parameterless constructor, then assigns
                // members through setters.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.PageLoadMessageDataNonArray> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.PageLoadMessageDataNonArray>
                {
                    // Members absent from the input keep the values left by the parameterless
                    // constructor.
                    ObjectCreator = static () => new global::BravaVan.PageLoadMessageDataNonArray(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PageLoadMessageDataNonArrayPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = PageLoadMessageDataNonArraySerializeHandler
                };

                // Produces the JsonTypeInfo for the message body.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::BravaVan.PageLoadMessageDataNonArray>(options, objectInfo);
                // No number handling at the type level.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the eight body members; the last one is an object member whose metadata comes
        /// from Create_PageLoadData through the resolver.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PageLoadMessageDataNonArrayPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 8 must equal the number of info blocks, slots 0 to 7.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[8];
            // PageLoadType, a nullable string mapped to "pageLoadType", heads the list; each entry
            // has no converter, ignore condition or number handling of its own.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).PageLoadType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).PageLoadType = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "PageLoadType",
                JsonPropertyName = "pageLoadType"
            };
            // Slot 0 of 8.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info0);
            // DocumentId is a nullable string mapped to "documentId".
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).DocumentId,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).DocumentId = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "DocumentId",
                JsonPropertyName = "documentId"
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);
            // Url is a nullable string mapped to "url".
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).Url,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).Url = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Url",
                JsonPropertyName = "url"
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);
            // TabCount is the body's only int; reading fails for fractional values such as 3.5 or
            // values outside the int range.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).TabCount,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).TabCount = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "TabCount",
                JsonPropertyName = "tabCount"
            };
            // Slot 3 uses the int metadata from Create_Int32.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);
            // NavigationId and TabTitle, slots 4 and 5, are nullable strings.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).NavigationId,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).NavigationId = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "NavigationId",
                JsonPropertyName = "navigationId"
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);
            // TabTitle is mapped to "tabTitle".
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).TabTitle,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).TabTitle = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "TabTitle",
                JsonPropertyName = "tabTitle"
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info5);
            // TimestampHardNavigationTimeOrigin is a double, so it reads from a JSON number and
            // not from a quoted or date string.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).TimestampHardNavigationTimeOrigin,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).TimestampHardNavigationTimeOrigin = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "TimestampHardNavigationTimeOrigin",
                JsonPropertyName = "timestampHardNavigationTimeOrigin"
            };
            // Slot 6 uses the double metadata.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<double>(options, info6);
            // Data holds the nested PageLoadData object; its reading and metadata-driven writing
            // follow the PageLoadData metadata and its 41-entry list.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::BravaVan.PageLoadData?>
            {
                // A JSON null under "data" sets Data to null; an object there is read into a new
                // PageLoadData.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageDataNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageDataNonArray)obj).Data,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageDataNonArray)obj).Data = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Data",
                JsonPropertyName = "data"
            };
            // The generic argument is PageLoadData without the nullable marker; for a reference
            // type this is the same runtime type, so the same PageLoadData metadata is used.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::BravaVan.PageLoadData>(options, info7);
            return properties;
        }
        /// <summary>
        /// Writes the message body as one object: six scalar members, the double timestamp, then
        /// the nested "data" object through PageLoadDataSerializeHandler.
        /// </summary>
        private void PageLoadMessageDataNonArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::BravaVan.PageLoadMessageDataNonArray value)
        {

            // A null body becomes JSON null; this is the output for a root message whose Message
            // is null, giving "Message":null.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // All members are written unconditionally; none is left out for holding a default
            // value.
            writer.WriteStartObject();
            writer.WriteString(PropName_pageLoadType, value.PageLoadType);
            writer.WriteString(PropName_documentId, value.DocumentId);
            writer.WriteString(PropName_url, value.Url);
            // TabCount is written as a JSON integer, for example "tabCount":3.
            writer.WriteNumber(PropName_tabCount, value.TabCount);
            writer.WriteString(PropName_navigationId, value.NavigationId);
            writer.WriteString(PropName_tabTitle, value.TabTitle);
            // A NaN or infinite timestamp makes WriteNumber throw, leaving the body object
            // unfinished.
            writer.WriteNumber(PropName_timestampHardNavigationTimeOrigin, value.TimestampHardNavigationTimeOrigin);
            // The name must be written before the nested call, because
            // PageLoadDataSerializeHandler writes only a value: an object or null.
            writer.WritePropertyName(PropName_data);
            // The null-forgiving operator only silences the compiler; a null Data still reaches
            // the nested handler, which writes null.
            PageLoadDataSerializeHandler(writer, value.Data!);
            // Closes the body object after the nested "data" object has been closed by the nested
            // handler.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Typed access to the root metadata, fetched through Options so the options' resolution
        /// and caching apply, then cached on this instance.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadMessageNonArray> PageLoadMessageNonArray
        {
            // Options.GetTypeInfo resolves through this context and may throw if the type cannot
            // be resolved; the cast is to the generic form the resolver produced for this type.
            get => _PageLoadMessageNonArray ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadMessageNonArray>)Options.GetTypeInfo(typeof(global::BravaVan.PageLoadMessageNonArray));
        }

        /// <summary>
        /// Builds object metadata for the root PageLoadMessageNonArray, the type named in
        /// JsonSerializable on the class.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadMessageNonArray> Create_PageLoadMessageNonArray(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter in the options that claims the root type replaces everything below,
            // including the nested handlers.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::BravaVan.PageLoadMessageNonArray>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::BravaVan.PageLoadMessageNonArray> jsonTypeInfo))
            {
                // Reading creates the root through its parameterless constructor, then assigns
                // MessageMetadata, MessageType and Message through setters.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.PageLoadMessageNonArray> objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::BravaVan.PageLoadMessageNonArray>
                {
                    // Members missing from the input keep the values the parameterless constructor
                    // gives them.
                    ObjectCreator = static () => new global::BravaVan.PageLoadMessageNonArray(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PageLoadMessageNonArrayPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    SerializeHandler = PageLoadMessageNonArraySerializeHandler
                };

                // Produces the JsonTypeInfo for the root type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::BravaVan.PageLoadMessageNonArray>(options, objectInfo);
                // No number handling at the type level.
                jsonTypeInfo.NumberHandling = null;
            }

            // Records this context as originating resolver.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
        /// <summary>
        /// Describes the three root members; two are objects whose metadata comes from
        /// Create_MessageMetaData and Create_PageLoadMessageDataNonArray through the resolver.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PageLoadMessageNonArrayPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length 3 must equal the number of info blocks, slots 0 to 2.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[3];
            // JsonPropertyName is null for all three root entries, so their JSON names come from
            // the CLR names and the options' naming policy; with no policy they are
            // "MessageMetadata", "MessageType" and "Message", matching the handler's fixed names.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::BravaVan.MessageMetaData?>
            {
                // Like the other entries, a public non-virtual property with no converter, ignore
                // condition or number handling of its own.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageNonArray)obj).MessageMetadata,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageNonArray)obj).MessageMetadata = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "MessageMetadata",
                JsonPropertyName = null
            };
            // Slot 0 uses the MessageMetaData metadata; a JSON null under this name sets
            // MessageMetadata to null.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::BravaVan.MessageMetaData?>(options, info0);
            // MessageType is a nullable string whose JSON name also follows the CLR name and the
            // options' naming policy.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageNonArray)obj).MessageType,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageNonArray)obj).MessageType = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "MessageType",
                JsonPropertyName = null
            };
            // Slot 1 uses the string metadata.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info1);
            // Message holds the body object; reading it fills a new PageLoadMessageDataNonArray,
            // which in turn reads its nested "data" object.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::BravaVan.PageLoadMessageDataNonArray?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::BravaVan.PageLoadMessageNonArray),
                Converter = null,
                Getter = static obj => ((global::BravaVan.PageLoadMessageNonArray)obj).Message,
                Setter = static (obj, value) => ((global::BravaVan.PageLoadMessageNonArray)obj).Message = value!,
                IgnoreCondition = default(global::System.Text.Json.Serialization.JsonIgnoreCondition?),
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Message",
                JsonPropertyName = null
            };
            // Slot 2 is the last; the generic argument without the nullable marker names the same
            // runtime type.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::BravaVan.PageLoadMessageDataNonArray>(options, info2);
            return properties;
        }
        /// <summary>
        /// Writes the root message as one object: "MessageMetadata" through the metadata handler,
        /// "MessageType" as a string, then "Message" through the body handler, which goes on to
        /// write the nested "data".
        /// </summary>
        private void PageLoadMessageNonArraySerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::BravaVan.PageLoadMessageNonArray value)
        {

            // A null root becomes JSON null and nothing else is written.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            // The resulting shape is
            // {"MessageMetadata":{...},"MessageType":...,"Message":{...,"data":{...}}} with the
            // member order fixed by these calls.
            writer.WriteStartObject();
            // The property name is written first because MessageMetaDataSerializeHandler writes
            // only a value: an object or null.
            writer.WritePropertyName(PropName_MessageMetadata);
            // A null MessageMetadata reaches the handler despite the null-forgiving operator and
            // comes out as "MessageMetadata":null.
            MessageMetaDataSerializeHandler(writer, value.MessageMetadata!);
            // A null MessageType is written as "MessageType":null.
            writer.WriteString(PropName_MessageType, value.MessageType);
            // Same split as above: the name here, the value from the body handler.
            writer.WritePropertyName(PropName_Message);
            // A null Message comes out as "Message":null; otherwise the body and its nested "data"
            // object are written in full before the root is closed.
            PageLoadMessageDataNonArraySerializeHandler(writer, value.Message!);
            // Closes the root object, which completes the JSON value for this message.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Builds metadata for int, used by UserSessionId, TransferSize, EncodedBodySize,
        /// DecodedBodySize, ResponseStatus, RedirectCount and TabCount.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> Create_Int32(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter in the options that accepts int wins; otherwise the library's built-in
            // int converter is used.
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<int> jsonTypeInfo))
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<int>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.Int32Converter);

            // Records this context as originating resolver on either branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Builds metadata for string, the type of every string member across the four object
        /// types.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> Create_String(global::System.Text.Json.JsonSerializerOptions options)
        {
            // A converter in the options that accepts string wins over the built-in string
            // converter for metadata-driven reading and writing; the serialize handlers still
            // write strings directly with WriteString.
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<string> jsonTypeInfo))
            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<string>(options, global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.StringConverter);

            // Records this context as originating resolver on either branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// The cached JsonSerializerOptions for this context instance.
        /// </summary>
        protected override global::System.Text.Json.JsonSerializerOptions GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Passes the options to the base constructor, which attaches this context to them as their
        /// type resolver; Default uses a fresh copy of s_defaultOptions for this.
        /// </summary>
        public PageLoadMessageNonArrayGenerationContext(global::System.Text.Json.JsonSerializerOptions options) : base(options)
        {
        }

        /// <summary>
        /// Shared first step of every Create_ method: it asks whether the options carry a converter
        /// for the type and, if so, wraps that converter in value metadata so it handles the type
        /// whole.
        /// </summary>
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(global::System.Text.Json.JsonSerializerOptions options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            // Looks the converter up in options.Converters only; converters attached to types or
            // properties by attributes are not consulted here.
            global::System.Text.Json.Serialization.JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            // A converter was found, so the type is treated as a single value handled entirely by
            // that converter.
            if (converter != null)
            {
                // Value metadata has no property list and no serialize handler, so the direct
                // write routines in this class are not used for that type.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            // Nothing claimed the type: the out value is null and the caller goes on to build its
            // own metadata.
            jsonTypeInfo = null;
            return false;
        }

        /// <summary>
        /// Scans options.Converters in list order and returns the first converter that accepts the
        /// type, expanded if it is a factory; null when none accepts it or the list is empty.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter? GetRuntimeConverterForType(Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            // Order matters: with Converters holding A, which rejects double, then B, which
            // accepts it, i = 0 is skipped and i = 1 returns B's converter for double, even if a
            // later entry also accepts double.
            for (int i = 0; i < options.Converters.Count; i++)
            {
                global::System.Text.Json.Serialization.JsonConverter? bestFactory = options.Converters[i];
                // Null entries in the list are skipped rather than failing the scan.
                if (bestFactory != null && bestFactory.CanConvert(type))
                {
                    // Validation is turned off because CanConvert has just returned true for this
                    // converter and type.
                    return ExpandConverter(type, bestFactory, options, validate: false);
                }
            }

            // Reached when no entry accepts the type, including when the list is empty.
            return null;
        }

        /// <summary>
        /// Returns a converter usable for the type: a plain converter as it is, a factory replaced
        /// by the converter it creates for that type.
        /// </summary>
        private static global::System.Text.Json.Serialization.JsonConverter ExpandConverter(Type type, global::System.Text.Json.Serialization.JsonConverter converter, global::System.Text.Json.JsonSerializerOptions options, bool validate = true)
        {
            // When validation is on, a converter that does not accept the type is rejected before
            // any factory is asked for a converter.
            if (validate && !converter.CanConvert(type))
            {
                // The message names both the converter's runtime type and the requested type.
                throw new global::System.InvalidOperationException($"The converter '{converter.GetType()}' is not compatible with the type '{type}'.");
            }

            // Only factories are expanded; any other converter is returned unchanged.
            if (converter is global::System.Text.Json.Serialization.JsonConverterFactory factory)
            {
                // The factory receives the requested type and the same options that are being
                // resolved.
                converter = factory.CreateConverter(type, options);
                // A factory must hand back a concrete converter; null or another factory would
                // leave the type without a usable converter, so both end in an exception.
                if (converter is null || converter is global::System.Text.Json.Serialization.JsonConverterFactory)
                {
                    throw new global::System.InvalidOperationException($"The converter '{factory.GetType()}' cannot return null or a JsonConverterFactory instance.");
                }
            }

            // Either the original converter or the one made by the factory.
            return converter;
        }
        /// <inheritdoc/>
        public override global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? GetTypeInfo(global::System.Type type)
        {
            // Resolves through Options rather than directly, so the options' own caching and
            // resolver chain apply; TryGetTypeInfo leaves typeInfo null when the type cannot be
            // resolved, and that null is returned.
            Options.TryGetTypeInfo(type, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? typeInfo);
            return typeInfo;
        }
        /// <summary>
        /// Entry point the options call to resolve a type; it compares the requested type with each
        /// supported type by exact equality and builds fresh metadata on each match.
        /// </summary>
        global::System.Text.Json.Serialization.Metadata.JsonTypeInfo? global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver.GetTypeInfo(global::System.Type type, global::System.Text.Json.JsonSerializerOptions options)
        {
            // Exact type equality means a derived type, or a nullable value type such as int? or
            // double?, matches none of these branches and ends in null.
            if (type == typeof(double))
            {
                // Each branch passes on the options it was called with, so the result is bound to
                // the options asking for it.
                return Create_Double(options);
            }
            // MessageMetaData is reached while resolving the root's MessageMetadata member.
            if (type == typeof(global::BravaVan.MessageMetaData))
            {
                return Create_MessageMetaData(options);
            }
            // PageLoadData is reached while resolving the body's Data member.
            if (type == typeof(global::BravaVan.PageLoadData))
            {
                return Create_PageLoadData(options);
            }
            // The body type is reached while resolving the root's Message member.
            if (type == typeof(global::BravaVan.PageLoadMessageDataNonArray))
            {
                return Create_PageLoadMessageDataNonArray(options);
            }
            // The root type, the one named on the class in JsonSerializable.
            if (type == typeof(global::BravaVan.PageLoadMessageNonArray))
            {
                return Create_PageLoadMessageNonArray(options);
            }
            // int and string below cover the scalar members together with double at the top.
            if (type == typeof(int))
            {
                return Create_Int32(options);
            }
            if (type == typeof(string))
            {
                return Create_String(options);
            }
            // Any other type yields null, which tells the caller this context does not support it.
            return null;
        }
    }
}
