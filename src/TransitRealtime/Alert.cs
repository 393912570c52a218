/*
 * Holds one transit alert as a protocol buffer message and converts it to and from the wire
 * format. Each of the three optional enum fields tracks presence in the _hasBits0 bitmask, message
 * fields count as present when non-null, and the four repeated fields are always-allocated lists.
 * InternalMergeFrom reads tags into these fields, while InternalWriteTo and CalculateSize emit
 * them in field-number order with matching tag choices. MergeFrom(Alert), the copy constructor,
 * Equals and GetHashCode walk the same field list. Tags the class does not recognise go to the
 * extension set if an extension claims them, otherwise into _unknownFields, so they are written
 * back out again.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace TransitRealtime {

  #region Messages
  /// <summary>
  /// An alert, indicating some sort of incident in the public transit network.
  /// </summary>
  [global::System.Diagnostics.DebuggerDisplay("{ToString(),nq}")]
  public sealed class Alert : pb::IExtendableMessage<Alert>, pb::IMessage<Alert>
      , pb::IDeepCloneable<Alert>, pb::IBufferMessage {
    /// <summary>
    /// Shared parser whose factory builds an empty Alert for each parse, which InternalMergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<Alert> _parser = new pb::MessageParser<Alert>(() => new Alert());
    /// <summary>
    /// Stays null unless UnknownFieldSet.MergeFieldFrom stores an unrecognised tag or a merge or
    /// clone brings one in; InternalWriteTo, CalculateSize and GetHashCode all check for null
    /// before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    /// <summary>
    /// Starts null; the ExtensionSet helpers receive it by ref so they can replace it when an
    /// extension is first set, merged or parsed.
    /// </summary>
    private pb::ExtensionSet<Alert> _extensions;
    private pb::ExtensionSet<Alert> _Extensions { get { return _extensions; } }
    /// <summary>
    /// Presence bits for the optional enum fields: 1 for Cause, 2 for Effect, 4 for SeverityLevel.
    /// While a bit is clear, the getter returns the declared default whatever cause_, effect_ or
    /// severityLevel_ still hold.
    /// </summary>
    private int _hasBits0;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<Alert> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
      // Index 5 picks this message from the message list of the GtfsRealtimeReflection file
      // descriptor, so this position must match the order in which messages are declared there.
      get { return global::TransitRealtime.GtfsRealtimeReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds the message as a plain IMessage reach the same static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Alert() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Alert(Alert other) : this() {
      // Copying the presence bits along with the raw enum values keeps HasCause, HasEffect and
      // HasSeverityLevel identical in the copy.
      _hasBits0 = other._hasBits0;
      // Repeated fields are cloned, so adding to the copy's lists leaves the original's lists
      // untouched.
      activePeriod_ = other.activePeriod_.Clone();
      communicationPeriod_ = other.communicationPeriod_.Clone();
      impactPeriod_ = other.impactPeriod_.Clone();
      informedEntity_ = other.informedEntity_.Clone();
      cause_ = other.cause_;
      effect_ = other.effect_;
      // Each message field is cloned only when present, so an absent field stays null and still
      // reads as unset in the copy.
      url_ = other.url_ != null ? other.url_.Clone() : null;
      headerText_ = other.headerText_ != null ? other.headerText_.Clone() : null;
      descriptionText_ = other.descriptionText_ != null ? other.descriptionText_.Clone() : null;
      ttsHeaderText_ = other.ttsHeaderText_ != null ? other.ttsHeaderText_.Clone() : null;
      ttsDescriptionText_ = other.ttsDescriptionText_ != null ? other.ttsDescriptionText_.Clone() : null;
      severityLevel_ = other.severityLevel_;
      image_ = other.image_ != null ? other.image_.Clone() : null;
      imageAlternativeText_ = other.imageAlternativeText_ != null ? other.imageAlternativeText_.Clone() : null;
      causeDetail_ = other.causeDetail_ != null ? other.causeDetail_.Clone() : null;
      effectDetail_ = other.effectDetail_ != null ? other.effectDetail_.Clone() : null;
      // Preserved unknown fields and any extensions are cloned too, so the copy serializes the
      // same bytes as the original.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
      _extensions = pb::ExtensionSet.Clone(other._extensions);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Alert Clone() {
      // Deep copy built through the copy constructor.
      return new Alert(this);
    }

    /// <summary>Field number for the "active_period" field.</summary>
    public const int ActivePeriodFieldNumber = 1;
    /// <summary>
    /// Tag 10 is field 1 with wire type 2 (length-delimited): (1 &lt;&lt; 3) | 2 = 10. The same
    /// codec serves writing, sizing and parsing, so each TimeRange is framed identically in all
    /// three.
    /// </summary>
    private static readonly pb::FieldCodec<global::TransitRealtime.TimeRange> _repeated_activePeriod_codec
        = pb::FieldCodec.ForMessage(10, global::TransitRealtime.TimeRange.Parser);
    /// <summary>
    /// Readonly and never null; there is no setter, so callers change the list in place.
    /// </summary>
    private readonly pbc::RepeatedField<global::TransitRealtime.TimeRange> activePeriod_ = new pbc::RepeatedField<global::TransitRealtime.TimeRange>();
    /// <summary>
    /// Time when the alert should be shown to the user. If missing, the
    /// alert will be shown as long as it appears in the feed.
    /// If multiple ranges are given, the alert will be shown during all of them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    [global::System.ObsoleteAttribute]
    public pbc::RepeatedField<global::TransitRealtime.TimeRange> ActivePeriod {
      get { return activePeriod_; }
    }

    /// <summary>Field number for the "communication_period" field.</summary>
    public const int CommunicationPeriodFieldNumber = 2;
    /// <summary>
    /// Tag 18 = (2 &lt;&lt; 3) | 2, the length-delimited tag of field 2.
    /// </summary>
    private static readonly pb::FieldCodec<global::TransitRealtime.TimeRange> _repeated_communicationPeriod_codec
        = pb::FieldCodec.ForMessage(18, global::TransitRealtime.TimeRange.Parser);
    private readonly pbc::RepeatedField<global::TransitRealtime.TimeRange> communicationPeriod_ = new pbc::RepeatedField<global::TransitRealtime.TimeRange>();
    /// <summary>
    /// Time when the alert should be shown to the user. If missing, the
    /// alert will be shown as long as it appears in the feed.
    /// If multiple ranges are given, the alert will be shown during all of them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::TransitRealtime.TimeRange> CommunicationPeriod {
      get { return communicationPeriod_; }
    }

    /// <summary>Field number for the "impact_period" field.</summary>
    public const int ImpactPeriodFieldNumber = 3;
    /// <summary>
    /// Tag 26 = (3 &lt;&lt; 3) | 2, the length-delimited tag of field 3.
    /// </summary>
    private static readonly pb::FieldCodec<global::TransitRealtime.TimeRange> _repeated_impactPeriod_codec
        = pb::FieldCodec.ForMessage(26, global::TransitRealtime.TimeRange.Parser);
    private readonly pbc::RepeatedField<global::TransitRealtime.TimeRange> impactPeriod_ = new pbc::RepeatedField<global::TransitRealtime.TimeRange>();
    /// <summary>
    /// Time ranges during which the service is affected.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::TransitRealtime.TimeRange> ImpactPeriod {
      get { return impactPeriod_; }
    }

    /// <summary>Field number for the "informed_entity" field.</summary>
    public const int InformedEntityFieldNumber = 5;
    /// <summary>
    /// Tag 42 = (5 &lt;&lt; 3) | 2; this class declares no field 4, so no tag 34 appears anywhere
    /// in it.
    /// </summary>
    private static readonly pb::FieldCodec<global::TransitRealtime.EntitySelector> _repeated_informedEntity_codec
        = pb::FieldCodec.ForMessage(42, global::TransitRealtime.EntitySelector.Parser);
    private readonly pbc::RepeatedField<global::TransitRealtime.EntitySelector> informedEntity_ = new pbc::RepeatedField<global::TransitRealtime.EntitySelector>();
    /// <summary>
    /// Entities whose users we should notify of this alert.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public pbc::RepeatedField<global::TransitRealtime.EntitySelector> InformedEntity {
      get { return informedEntity_; }
    }

    /// <summary>Field number for the "cause" field.</summary>
    public const int CauseFieldNumber = 6;
    /// <summary>
    /// Returned by Cause while bit 1 of _hasBits0 is clear. The enum has no zero member, and the
    /// raw 0 held by a fresh cause_ is never exposed because the getter substitutes this value.
    /// </summary>
    private static readonly global::TransitRealtime.Alert.Types.Cause CauseDefaultValue = global::TransitRealtime.Alert.Types.Cause.UnknownCause;

    private global::TransitRealtime.Alert.Types.Cause cause_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.Alert.Types.Cause Cause {
      // For example, a fresh Alert has _hasBits0 == 0, so Cause returns UnknownCause even though
      // cause_ is 0.
      get { if ((_hasBits0 & 1) != 0) { return cause_; } else { return CauseDefaultValue; } }
      set {
        // Any assignment, even of UnknownCause, marks the field present, so it is written to the
        // wire and counted in the hash.
        _hasBits0 |= 1;
        cause_ = value;
      }
    }
    /// <summary>Gets whether the "cause" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasCause {
      // Reads bit 1 only and never looks at cause_.
      get { return (_hasBits0 & 1) != 0; }
    }
    /// <summary>Clears the value of the "cause" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearCause() {
      // Clears only the presence bit. cause_ keeps its old value, but the getter hides it, and
      // InternalWriteTo and CalculateSize skip it.
      _hasBits0 &= ~1;
    }

    /// <summary>Field number for the "effect" field.</summary>
    public const int EffectFieldNumber = 7;
    /// <summary>
    /// Default for Effect while bit 2 is clear; UnknownEffect is 8, not the lowest member.
    /// </summary>
    private static readonly global::TransitRealtime.Alert.Types.Effect EffectDefaultValue = global::TransitRealtime.Alert.Types.Effect.UnknownEffect;

    private global::TransitRealtime.Alert.Types.Effect effect_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.Alert.Types.Effect Effect {
      // Bit 2 guards Effect in the same way that bit 1 guards Cause.
      get { if ((_hasBits0 & 2) != 0) { return effect_; } else { return EffectDefaultValue; } }
      set {
        _hasBits0 |= 2;
        effect_ = value;
      }
    }
    /// <summary>Gets whether the "effect" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasEffect {
      // Reads bit 2 only.
      get { return (_hasBits0 & 2) != 0; }
    }
    /// <summary>Clears the value of the "effect" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearEffect() {
      // Clears bit 2 only; effect_ is left as it was.
      _hasBits0 &= ~2;
    }

    /// <summary>Field number for the "url" field.</summary>
    public const int UrlFieldNumber = 8;
    /// <summary>
    /// For message fields the reference itself is the presence flag: null means absent, so
    /// assigning null through Url clears the field.
    /// </summary>
    private global::TransitRealtime.TranslatedString url_;
    /// <summary>
    /// The URL which provides additional information about the alert.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString Url {
      get { return url_; }
      set {
        url_ = value;
      }
    }

    /// <summary>Field number for the "header_text" field.</summary>
    public const int HeaderTextFieldNumber = 10;
    /// <summary>
    /// Field 10. This class declares no field 9, so the length-delimited tags jump from 66 (field
    /// 8) to 82.
    /// </summary>
    private global::TransitRealtime.TranslatedString headerText_;
    /// <summary>
    /// Alert header. Contains a short summary of the alert text as plain-text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString HeaderText {
      get { return headerText_; }
      set {
        headerText_ = value;
      }
    }

    /// <summary>Field number for the "description_text" field.</summary>
    public const int DescriptionTextFieldNumber = 11;
    private global::TransitRealtime.TranslatedString descriptionText_;
    /// <summary>
    /// Full description for the alert as plain-text. The information in the
    /// description should add to the information of the header.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString DescriptionText {
      get { return descriptionText_; }
      set {
        descriptionText_ = value;
      }
    }

    /// <summary>Field number for the "tts_header_text" field.</summary>
    public const int TtsHeaderTextFieldNumber = 12;
    private global::TransitRealtime.TranslatedString ttsHeaderText_;
    /// <summary>
    /// Text for the alert header to be used for text-to-speech implementations.
    /// This field is the text-to-speech version of header_text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString TtsHeaderText {
      get { return ttsHeaderText_; }
      set {
        ttsHeaderText_ = value;
      }
    }

    /// <summary>Field number for the "tts_description_text" field.</summary>
    public const int TtsDescriptionTextFieldNumber = 13;
    private global::TransitRealtime.TranslatedString ttsDescriptionText_;
    /// <summary>
    /// Text for the full description for the alert to be used for text-to-speech
    /// implementations. This field is the text-to-speech version of
    /// description_text.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString TtsDescriptionText {
      get { return ttsDescriptionText_; }
      set {
        ttsDescriptionText_ = value;
      }
    }

    /// <summary>Field number for the "severity_level" field.</summary>
    public const int SeverityLevelFieldNumber = 14;
    /// <summary>
    /// Default for SeverityLevel while bit 4 is clear.
    /// </summary>
    private static readonly global::TransitRealtime.Alert.Types.SeverityLevel SeverityLevelDefaultValue = global::TransitRealtime.Alert.Types.SeverityLevel.UnknownSeverity;

    private global::TransitRealtime.Alert.Types.SeverityLevel severityLevel_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.Alert.Types.SeverityLevel SeverityLevel {
      // Bit 4 of _hasBits0 records whether a severity level was set.
      get { if ((_hasBits0 & 4) != 0) { return severityLevel_; } else { return SeverityLevelDefaultValue; } }
      set {
        _hasBits0 |= 4;
        severityLevel_ = value;
      }
    }
    /// <summary>Gets whether the "severity_level" field is set</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool HasSeverityLevel {
      // Reads bit 4 only.
      get { return (_hasBits0 & 4) != 0; }
    }
    /// <summary>Clears the value of the "severity_level" field</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearSeverityLevel() {
      // Clears bit 4 only; severityLevel_ keeps its old value but the getter hides it.
      _hasBits0 &= ~4;
    }

    /// <summary>Field number for the "image" field.</summary>
    public const int ImageFieldNumber = 15;
    /// <summary>
    /// Unlike the other optional message fields, this one holds a TranslatedImage rather than a
    /// TranslatedString.
    /// </summary>
    private global::TransitRealtime.TranslatedImage image_;
    /// <summary>
    /// Contains an image to be displayed in addition to the header and
    /// description.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedImage Image {
      get { return image_; }
      set {
        image_ = value;
      }
    }

    /// <summary>Field number for the "image_alternative_text" field.</summary>
    public const int ImageAlternativeTextFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first field whose tag needs two varint bytes, hence WriteRawTag(130, 1) and
    /// the 2-byte tag count in CalculateSize.
    /// </summary>
    private global::TransitRealtime.TranslatedString imageAlternativeText_;
    /// <summary>
    /// Text describing the appearance of the linked image in the header_text
    /// field, in case the image can't be displayed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString ImageAlternativeText {
      get { return imageAlternativeText_; }
      set {
        imageAlternativeText_ = value;
      }
    }

    /// <summary>Field number for the "cause_detail" field.</summary>
    public const int CauseDetailFieldNumber = 17;
    private global::TransitRealtime.TranslatedString causeDetail_;
    /// <summary>
    /// Cause of this alert.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString CauseDetail {
      get { return causeDetail_; }
      set {
        causeDetail_ = value;
      }
    }

    /// <summary>Field number for the "effect_detail" field.</summary>
    public const int EffectDetailFieldNumber = 18;
    private global::TransitRealtime.TranslatedString effectDetail_;
    /// <summary>
    /// What is the effect of this problem on the affected entity.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public global::TransitRealtime.TranslatedString EffectDetail {
      get { return effectDetail_; }
      set {
        effectDetail_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
      // An argument that is not an Alert becomes null through the as cast and so compares unequal.
      return Equals(other as Alert);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(Alert other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Repeated fields compare element by element and in order, so the same periods listed in a
      // different order make the alerts unequal.
      if(!activePeriod_.Equals(other.activePeriod_)) return false;
      if(!communicationPeriod_.Equals(other.communicationPeriod_)) return false;
      if(!impactPeriod_.Equals(other.impactPeriod_)) return false;
      if(!informedEntity_.Equals(other.informedEntity_)) return false;
      // Enum fields compare through their getters, so an unset field equals one explicitly set to
      // its default value.
      if (Cause != other.Cause) return false;
      if (Effect != other.Effect) return false;
      // object.Equals treats two nulls as equal and a null against a non-null as unequal before it
      // calls the message's own Equals.
      if (!object.Equals(Url, other.Url)) return false;
      if (!object.Equals(HeaderText, other.HeaderText)) return false;
      if (!object.Equals(DescriptionText, other.DescriptionText)) return false;
      if (!object.Equals(TtsHeaderText, other.TtsHeaderText)) return false;
      if (!object.Equals(TtsDescriptionText, other.TtsDescriptionText)) return false;
      if (SeverityLevel != other.SeverityLevel) return false;
      if (!object.Equals(Image, other.Image)) return false;
      if (!object.Equals(ImageAlternativeText, other.ImageAlternativeText)) return false;
      if (!object.Equals(CauseDetail, other.CauseDetail)) return false;
      if (!object.Equals(EffectDetail, other.EffectDetail)) return false;
      // Extensions and preserved unknown fields are compared as well, so two alerts that differ
      // only in that data are unequal.
      if (!Equals(_extensions, other._extensions)) {
        return false;
      }
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
      // XORs the hash of each present field into a seed of 1. Absent optional fields contribute
      // nothing, and because XOR is order-independent, swapping two fields' hashes gives the same
      // result.
      int hash = 1;
      hash ^= activePeriod_.GetHashCode();
      hash ^= communicationPeriod_.GetHashCode();
      hash ^= impactPeriod_.GetHashCode();
      hash ^= informedEntity_.GetHashCode();
      // Enum fields are hashed only while their presence bit is set.
      if (HasCause) hash ^= Cause.GetHashCode();
      if (HasEffect) hash ^= Effect.GetHashCode();
      // Message fields are hashed only when non-null.
      if (url_ != null) hash ^= Url.GetHashCode();
      if (headerText_ != null) hash ^= HeaderText.GetHashCode();
      if (descriptionText_ != null) hash ^= DescriptionText.GetHashCode();
      if (ttsHeaderText_ != null) hash ^= TtsHeaderText.GetHashCode();
      if (ttsDescriptionText_ != null) hash ^= TtsDescriptionText.GetHashCode();
      if (HasSeverityLevel) hash ^= SeverityLevel.GetHashCode();
      if (image_ != null) hash ^= Image.GetHashCode();
      if (imageAlternativeText_ != null) hash ^= ImageAlternativeText.GetHashCode();
      if (causeDetail_ != null) hash ^= CauseDetail.GetHashCode();
      if (effectDetail_ != null) hash ^= EffectDetail.GetHashCode();
      // Extensions and unknown fields contribute only once they have been allocated.
      if (_extensions != null) {
        hash ^= _extensions.GetHashCode();
      }
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
      // Renders the message as JSON text; the DebuggerDisplay attribute on the class uses this
      // output.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
      // Hands the stream to the library, which calls InternalWriteTo below.
      output.WriteRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
      // Fields are written in ascending field-number order, and the repeated fields come first
      // because they hold numbers 1, 2, 3 and 5. An empty list writes nothing.
      activePeriod_.WriteTo(ref output, _repeated_activePeriod_codec);
      communicationPeriod_.WriteTo(ref output, _repeated_communicationPeriod_codec);
      impactPeriod_.WriteTo(ref output, _repeated_impactPeriod_codec);
      informedEntity_.WriteTo(ref output, _repeated_informedEntity_codec);
      // Tag 48 = (6 << 3) | 0, a varint. The cast writes the underlying number, so a value outside
      // the declared members is written as that same number.
      if (HasCause) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Cause);
      }
      if (HasEffect) {
        output.WriteRawTag(56);
        output.WriteEnum((int) Effect);
      }
      // Tag 66 = (8 << 3) | 2. WriteMessage writes the nested message's length before its bytes.
      if (url_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Url);
      }
      if (headerText_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(HeaderText);
      }
      if (descriptionText_ != null) {
        output.WriteRawTag(90);
        output.WriteMessage(DescriptionText);
      }
      if (ttsHeaderText_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(TtsHeaderText);
      }
      if (ttsDescriptionText_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(TtsDescriptionText);
      }
      // Tag 112 = (14 << 3) | 0, the varint tag of field 14.
      if (HasSeverityLevel) {
        output.WriteRawTag(112);
        output.WriteEnum((int) SeverityLevel);
      }
      // Tag 122 = (15 << 3) | 2, the last tag in this message that fits in a single byte.
      if (image_ != null) {
        output.WriteRawTag(122);
        output.WriteMessage(Image);
      }
      if (imageAlternativeText_ != null) {
        // Field 16 gives (16 << 3) | 2 = 130. That exceeds 127, so it is written as the two varint
        // bytes 130, 1.
        output.WriteRawTag(130, 1);
        output.WriteMessage(ImageAlternativeText);
      }
      if (causeDetail_ != null) {
        // Field 17 gives (17 << 3) | 2 = 138, written as 138, 1.
        output.WriteRawTag(138, 1);
        output.WriteMessage(CauseDetail);
      }
      if (effectDetail_ != null) {
        // Field 18 gives (18 << 3) | 2 = 146, written as 146, 1.
        output.WriteRawTag(146, 1);
        output.WriteMessage(EffectDetail);
      }
      // Extensions and unknown fields are appended after all known fields.
      if (_extensions != null) {
        _extensions.WriteTo(ref output);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(ref output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
      // Must count exactly the bytes that InternalWriteTo emits, because a parent message uses
      // this size as the length prefix when it embeds this alert.
      int size = 0;
      size += activePeriod_.CalculateSize(_repeated_activePeriod_codec);
      size += communicationPeriod_.CalculateSize(_repeated_communicationPeriod_codec);
      size += impactPeriod_.CalculateSize(_repeated_impactPeriod_codec);
      size += informedEntity_.CalculateSize(_repeated_informedEntity_codec);
      if (HasCause) {
        // One byte for tag 48 plus the varint length of the enum number.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Cause);
      }
      if (HasEffect) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Effect);
      }
      if (url_ != null) {
        // One tag byte plus ComputeMessageSize, which covers the nested length prefix and the
        // nested body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Url);
      }
      if (headerText_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(HeaderText);
      }
      if (descriptionText_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(DescriptionText);
      }
      if (ttsHeaderText_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TtsHeaderText);
      }
      if (ttsDescriptionText_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(TtsDescriptionText);
      }
      if (HasSeverityLevel) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) SeverityLevel);
      }
      if (image_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Image);
      }
      if (imageAlternativeText_ != null) {
        // Two tag bytes, matching WriteRawTag(130, 1) in InternalWriteTo; the same holds for
        // fields 17 and 18 below.
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(ImageAlternativeText);
      }
      if (causeDetail_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(CauseDetail);
      }
      if (effectDetail_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(EffectDetail);
      }
      // Extensions and unknown fields add their own sizes only when allocated, mirroring
      // InternalWriteTo.
      if (_extensions != null) {
        size += _extensions.CalculateSize();
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(Alert other) {
      // A null source is ignored and leaves this message unchanged.
      if (other == null) {
        return;
      }
      // Repeated fields are appended, not replaced: merging an alert with two active periods into
      // one with one active period leaves three.
      activePeriod_.Add(other.activePeriod_);
      communicationPeriod_.Add(other.communicationPeriod_);
      impactPeriod_.Add(other.impactPeriod_);
      informedEntity_.Add(other.informedEntity_);
      // Enum fields are copied only when set in the source, so an unset source field never
      // overwrites a set target.
      if (other.HasCause) {
        Cause = other.Cause;
      }
      if (other.HasEffect) {
        Effect = other.Effect;
      }
      // Message fields merge recursively. A missing target is first created empty and then merged
      // into, so present sub-fields of both sides combine.
      if (other.url_ != null) {
        if (url_ == null) {
          Url = new global::TransitRealtime.TranslatedString();
        }
        Url.MergeFrom(other.Url);
      }
      if (other.headerText_ != null) {
        if (headerText_ == null) {
          HeaderText = new global::TransitRealtime.TranslatedString();
        }
        HeaderText.MergeFrom(other.HeaderText);
      }
      if (other.descriptionText_ != null) {
        if (descriptionText_ == null) {
          DescriptionText = new global::TransitRealtime.TranslatedString();
        }
        DescriptionText.MergeFrom(other.DescriptionText);
      }
      if (other.ttsHeaderText_ != null) {
        if (ttsHeaderText_ == null) {
          TtsHeaderText = new global::TransitRealtime.TranslatedString();
        }
        TtsHeaderText.MergeFrom(other.TtsHeaderText);
      }
      if (other.ttsDescriptionText_ != null) {
        if (ttsDescriptionText_ == null) {
          TtsDescriptionText = new global::TransitRealtime.TranslatedString();
        }
        TtsDescriptionText.MergeFrom(other.TtsDescriptionText);
      }
      if (other.HasSeverityLevel) {
        // Severity follows the same rule, and the setter marks bit 4.
        SeverityLevel = other.SeverityLevel;
      }
      if (other.image_ != null) {
        if (image_ == null) {
          Image = new global::TransitRealtime.TranslatedImage();
        }
        Image.MergeFrom(other.Image);
      }
      if (other.imageAlternativeText_ != null) {
        if (imageAlternativeText_ == null) {
          ImageAlternativeText = new global::TransitRealtime.TranslatedString();
        }
        ImageAlternativeText.MergeFrom(other.ImageAlternativeText);
      }
      if (other.causeDetail_ != null) {
        if (causeDetail_ == null) {
          CauseDetail = new global::TransitRealtime.TranslatedString();
        }
        CauseDetail.MergeFrom(other.CauseDetail);
      }
      if (other.effectDetail_ != null) {
        if (effectDetail_ == null) {
          EffectDetail = new global::TransitRealtime.TranslatedString();
        }
        EffectDetail.MergeFrom(other.EffectDetail);
      }
      // Extensions and unknown fields from both messages are combined; _extensions goes by ref so
      // the helper can create it when the target has none.
      pb::ExtensionSet.MergeFrom(ref _extensions, other._extensions);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
      // Hands the stream to the library, which drives InternalMergeFrom below.
      input.ReadRawMessage(this);
    }
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the end of the current length-limited
      // message, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, and reading this message stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      // Tags are split at 82 into two groups so each tag is compared against fewer values. A tag
      // that matches nothing in either branch falls through to the extension and unknown-field
      // handling below.
      if (tag <= 82) {
        if (tag == 10) {
          // Each occurrence of tag 10 carries one TimeRange that is appended, so repeated tags
          // keep adding entries.
          activePeriod_.AddEntriesFrom(ref input, _repeated_activePeriod_codec);
          continue;
        }
        if (tag == 18) {
          communicationPeriod_.AddEntriesFrom(ref input, _repeated_communicationPeriod_codec);
          continue;
        }
        if (tag == 26) {
          impactPeriod_.AddEntriesFrom(ref input, _repeated_impactPeriod_codec);
          continue;
        }
        if (tag == 42) {
          informedEntity_.AddEntriesFrom(ref input, _repeated_informedEntity_codec);
          continue;
        }
        if (tag == 48) {
          // Any number is accepted and cast, so an unrecognised enum value is stored as read.
          // Assigning through the property also sets the presence bit.
          Cause = (global::TransitRealtime.Alert.Types.Cause) input.ReadEnum();
          continue;
        }
        if (tag == 56) {
          Effect = (global::TransitRealtime.Alert.Types.Effect) input.ReadEnum();
          continue;
        }
        if (tag == 66) {
          // If the same tag appears twice, the second occurrence merges into the existing message
          // rather than replacing it.
          if (url_ == null) {
            Url = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(Url);
          continue;
        }
        if (tag == 82) {
          if (headerText_ == null) {
            HeaderText = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(HeaderText);
          continue;
        }
      } else {
        if (tag == 90) {
          if (descriptionText_ == null) {
            DescriptionText = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(DescriptionText);
          continue;
        }
        if (tag == 98) {
          if (ttsHeaderText_ == null) {
            TtsHeaderText = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(TtsHeaderText);
          continue;
        }
        if (tag == 106) {
          if (ttsDescriptionText_ == null) {
            TtsDescriptionText = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(TtsDescriptionText);
          continue;
        }
        if (tag == 112) {
          SeverityLevel = (global::TransitRealtime.Alert.Types.SeverityLevel) input.ReadEnum();
          continue;
        }
        if (tag == 122) {
          if (image_ == null) {
            Image = new global::TransitRealtime.TranslatedImage();
          }
          input.ReadMessage(Image);
          continue;
        }
        // ReadTag returns the decoded tag, so the two bytes 130, 1 written for field 16 arrive
        // here as the single value 130.
        if (tag == 130) {
          if (imageAlternativeText_ == null) {
            ImageAlternativeText = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(ImageAlternativeText);
          continue;
        }
        if (tag == 138) {
          if (causeDetail_ == null) {
            CauseDetail = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(CauseDetail);
          continue;
        }
        if (tag == 146) {
          if (effectDetail_ == null) {
            EffectDetail = new global::TransitRealtime.TranslatedString();
          }
          input.ReadMessage(EffectDetail);
          continue;
        }
      }
      // Unmatched tags are first offered to the registered extensions; only if none claims the tag
      // is it kept in _unknownFields, so it is written back out later.
      if (pb::ExtensionSet.TryMergeFieldFrom(ref _extensions, ref input))
        continue;
      _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
      }
    }

    /// <summary>
    /// Each extension accessor forwards to a static ExtensionSet helper and passes _extensions by
    /// ref, because the set starts as null and may have to be created.
    /// </summary>
    public TValue GetExtension<TValue>(pb::Extension<Alert, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    public pbc::RepeatedField<TValue> GetExtension<TValue>(pb::RepeatedExtension<Alert, TValue> extension) {
      return pb::ExtensionSet.Get(ref _extensions, extension);
    }
    /// <summary>
    /// Passes _extensions by ref, so the extension set can be created here before its list is
    /// returned.
    /// </summary>
    public pbc::RepeatedField<TValue> GetOrInitializeExtension<TValue>(pb::RepeatedExtension<Alert, TValue> extension) {
      return pb::ExtensionSet.GetOrInitialize(ref _extensions, extension);
    }
    /// <summary>
    /// Setting an extension can allocate _extensions, after which it takes part in Equals, hashing
    /// and serialization.
    /// </summary>
    public void SetExtension<TValue>(pb::Extension<Alert, TValue> extension, TValue value) {
      pb::ExtensionSet.Set(ref _extensions, extension, value);
    }
    public bool HasExtension<TValue>(pb::Extension<Alert, TValue> extension) {
      return pb::ExtensionSet.Has(ref _extensions, extension);
    }
    public void ClearExtension<TValue>(pb::Extension<Alert, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }
    public void ClearExtension<TValue>(pb::RepeatedExtension<Alert, TValue> extension) {
      pb::ExtensionSet.Clear(ref _extensions, extension);
    }

    #region Nested types
    /// <summary>Container for nested types declared in the Alert message type.</summary>
    [global::System.Diagnostics.DebuggerNonUserCode]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static class Types {
      /// <summary>
      /// Cause of this alert.
      /// </summary>
      public enum Cause {
        /// <summary>
        /// Numbering starts at 1, so the enum has no zero member; when unset, Cause reports
        /// CauseDefaultValue instead.
        /// </summary>
        [pbr::OriginalName("UNKNOWN_CAUSE")] UnknownCause = 1,
        [pbr::OriginalName("OTHER_CAUSE")] OtherCause = 2,
        [pbr::OriginalName("TECHNICAL_PROBLEM")] TechnicalProblem = 3,
        [pbr::OriginalName("STRIKE")] Strike = 4,
        [pbr::OriginalName("DEMONSTRATION")] Demonstration = 5,
        [pbr::OriginalName("ACCIDENT")] Accident = 6,
        [pbr::OriginalName("HOLIDAY")] Holiday = 7,
        [pbr::OriginalName("WEATHER")] Weather = 8,
        [pbr::OriginalName("MAINTENANCE")] Maintenance = 9,
        [pbr::OriginalName("CONSTRUCTION")] Construction = 10,
        [pbr::OriginalName("POLICE_ACTIVITY")] PoliceActivity = 11,
        [pbr::OriginalName("MEDICAL_EMERGENCY")] MedicalEmergency = 12,
        [pbr::OriginalName("SPECIAL_EVENT")] SpecialEvent = 13,
      }

      /// <summary>
      /// What is the effect of this problem on the affected entity.
      /// </summary>
      public enum Effect {
        /// <summary>
        /// Numbering starts at 1. The default Effect is UnknownEffect (8), not the lowest member.
        /// </summary>
        [pbr::OriginalName("NO_SERVICE")] NoService = 1,
        [pbr::OriginalName("REDUCED_SERVICE")] ReducedService = 2,
        [pbr::OriginalName("SIGNIFICANT_DELAYS")] SignificantDelays = 3,
        [pbr::OriginalName("DETOUR")] Detour = 4,
        [pbr::OriginalName("ADDITIONAL_SERVICE")] AdditionalService = 5,
        [pbr::OriginalName("MODIFIED_SERVICE")] ModifiedService = 6,
        [pbr::OriginalName("OTHER_EFFECT")] OtherEffect = 7,
        [pbr::OriginalName("UNKNOWN_EFFECT")] UnknownEffect = 8,
        [pbr::OriginalName("STOP_MOVED")] StopMoved = 9,
        [pbr::OriginalName("NO_EFFECT")] NoEffect = 10,
        [pbr::OriginalName("ACCESSIBILITY_ISSUE")] AccessibilityIssue = 11,
      }

      /// <summary>
      /// This represents the severity level of a transit alert. This can be used to
      /// convey how significant the alert is and help filter less severe alerts from
      /// being displayed. For example, a less severe alert might be a detour on an
      /// infrequently used stop.
      /// </summary>
      public enum SeverityLevel {
        /// <summary>
        /// The severity impact of this service alert is unknown.
        /// </summary>
        [pbr::OriginalName("UNKNOWN_SEVERITY")] UnknownSeverity = 1,
        /// <summary>
        /// Informational Level severity alert. If the alert has no severity_level
        /// defined then it is by default an Informational type of alert. This is the
        /// lowest priority severity level.
        /// </summary>
        [pbr::OriginalName("INFO")] Info = 2,
        /// <summary>
        /// Warning-Level severity alert.
        /// </summary>
        [pbr::OriginalName("WARNING")] Warning = 3,
        /// <summary>
        /// Severe-Level severity alert. This is the highest priority severity level.
        /// </summary>
        [pbr::OriginalName("SEVERE")] Severe = 4,
      }

    }
    #endregion

  }

  #endregion

}

#endregion Designer generated code
