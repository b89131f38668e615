namespace Spine.Unity {
	using UnityEngine;

	/// <summary>If a string field has this attribute, it will display a dropdown in the Unity Inspector of the Spine Atlas Regions available for the selected atlas.</summary>
	public class SpineAtlasRegion : PropertyAttribute {
		/// <summary>
		/// Stored exactly as passed. Nothing here checks that a field with this name exists on the
		/// component.
		/// </summary>
		public string atlasAssetField;

		/// <param name="atlasAssetField">
		/// Leave empty if the string is defined on the same MonoBehaviour as the AtlasAsset.
		/// For example a Slot component with a SlotMaterialOverride component.</param>
		public SpineAtlasRegion (string atlasAssetField = "") {
			this.atlasAssetField = atlasAssetField;
		}
	}
}
