/*
 * Defines a fixed set of Guid identifiers as static fields of one class, which the class only
 * exposes and never uses itself; two parties match a kind only when they hold the same literal
 * value, because Guid equality compares all 16 bytes.
 */
using System;

namespace BRINENOR.Network.Common
{
	/// <summary>
	/// Has only static members, yet gets the implicit public constructor, so it can still be
	/// instantiated; such an instance carries no state.
	/// </summary>
	public sealed class ObjectTypes
	{
		/// <summary>
		/// Guid cannot be a const, so each value is static readonly and is parsed from its string
		/// once, when the class is first used.
		/// </summary>
		public static readonly Guid FileCommand = new Guid("a9d905aa-de6a-4d2c-be42-dcc91acb938c");
		public static readonly Guid Typing = new Guid("9b8cf6c6-e0b1-4616-8282-d538f74ecad6");
		public static readonly Guid ChatMessage = new Guid("d7b91284-9411-46bf-9c87-56ad7e280e7e");
		public static readonly Guid FileBatch = new Guid("818bece5-3e08-4e2f-a432-712c182733e2");
		public static readonly Guid FileInfoPacket = new Guid("1dad376f-d999-4bd7-99f5-3e026c8e6b2d");
		public static readonly Guid FolderInvitation = new Guid("d94b9b5b-b5be-49eb-9f16-50efd2a25a64");
		public static readonly Guid GroupChange = new Guid("4ec4e7fb-0615-49af-956b-5a081d2f89ca");
		public static readonly Guid ObjectTypeId08 = new Guid("66217c29-d239-426e-8214-029c013dd107");
		public static readonly Guid FileDownload = new Guid("028f481b-5a8a-497c-b468-a49c08f6067d");
		public static readonly Guid CancelTransfer = new Guid("57729f33-ace2-4b35-a485-e2c2196c70f7");
		public static readonly Guid ObjectTypeId11 = new Guid("4e18a69f-4168-457d-a0ca-8ca27514fe93");
		public static readonly Guid ObjectTypeId12 = new Guid("117d8aad-efd2-44cd-8b23-59502ef11c89");
		public static readonly Guid ObjectTypeId13 = new Guid("7c200767-6a96-4111-b16b-6ff7710d5403");
		public static readonly Guid ObjectTypeId14 = new Guid("1dd50986-c4dc-44ae-845e-3211aec9d5e8");
		public static readonly Guid ObjectTypeId15 = new Guid("a005e5fb-16ae-4cdc-bf2a-3d8fa9bbb3b1");
		public static readonly Guid ObjectTypeId16 = new Guid("91abe190-8025-423e-9690-af6f431f6365");
		public static readonly Guid ObjectTypeId17 = new Guid("9e8f7d35-f959-4564-a98e-b8ab20f9dd4f");
		public static readonly Guid ObjectTypeId18 = new Guid("d14f3260-f968-42b3-b14a-30d58f727fb5");
		public static readonly Guid ObjectTypeId19 = new Guid("28d42ec0-26c9-4715-ba72-ac9d0107dc47");
		public static readonly Guid ObjectTypeId20 = new Guid("eb69538d-024c-4cd5-83af-74f3f142a74a");
		public static readonly Guid ObjectTypeId21 = new Guid("dc969787-1927-45fe-ae46-7874f17b251f");
		public static readonly Guid ObjectTypeId22 = new Guid("1aaeaddd-3c1d-4d40-b0aa-d63b6cdc4fa4");
		public static readonly Guid ObjectTypeId23 = new Guid("0381f79c-cd28-4b69-bc72-8f1c6c389ec8");
		/// <summary>
		/// These two are internal, so only code in this assembly can read them, unlike the public
		/// values above.
		/// </summary>
		internal static readonly Guid SerializableBaseType = new Guid("169436ea-a217-4e16-931e-25d5b08a4d65");
		internal static readonly Guid EndpointType = new Guid("9e4cecca-7177-414f-8a35-34e9df0c290b");
	}
}
