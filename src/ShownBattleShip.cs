/*
 * A display ship that loads its model, shadow, grid footprint and cannons from the level-up table
 * entry for id, and whose FixedUpdate forwards each physics step to FixedRun.
 */
using UnityEngine;

public class ShownBattleShip : BattleShip
{
    public GameObject _shadow;


    /// <summary>
    /// Does nothing when the level-up entry is null. Otherwise it moves the parent to position,
    /// replaces any existing model with the prefab named in the base data, attaches a shadow under
    /// the model, adds the animation components, reads the footprint from the model table and loads
    /// the cannons.
    /// </summary>
    protected override void LoadUnit(uint id, Vector3 position)
    {
		battleship.model_levelup_item item = DataManager.battleship_model_levelup [id];
		if (item != null) {
			base.transform.parent.position = position;
			_modelLevelupData = item;

			_baseData = DataManager.battleship_ship_base[item.shipid];
			string prefab = _baseData.prefab;
			if (this.EntityObject != null) {
				// DestroyImmediate removes the old model at once, so it never sits beside the new
				// one.
				GameObject.DestroyImmediate(EntityObject);
				EntityObject = null;
			}
			this.EntityObject = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject ("Prefabs/3D/ship/" + prefab + ".prefab", Vector3.zero, default(Quaternion));
            GalvaTra.HelperTool.ChangeParentAtOrigin (EntityObject, base.gameObject, Vector3.zero, default(Quaternion));
            // In the Home scene with a water shadow configured, the show-shadow prefab, offset and
            // scale are used; otherwise it is the water-shadow prefab with the general shadow
            // offset and scale.
            if (SceneManager.Instance.CurrSceneID == SceneID.Home && !string.IsNullOrEmpty(_baseData.water_shadow))
            {
                _shadow = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Scene/Shadow/" + _baseData.show_shadow + ".prefab", Vector3.zero, default(Quaternion));
                GalvaTra.HelperTool.ChangeParentAtOrigin(_shadow, EntityObject, Vector3.zero, default(Quaternion));
                _shadow.transform.localPosition = GalvaTra.StringParser.ParseVector3(_baseData.show_shadow_offset);
                _shadow.transform.localScale = GalvaTra.StringParser.ParseVector3(_baseData.show_shadow_scale);
            }
            else
            {
                _shadow = GalvaTra.UnityAllSceneSingleton<MemoryDataManager>.Instance.LoadGameObject("Prefabs/Scene/Shadow/" + _baseData.water_shadow + ".prefab", Vector3.zero, default(Quaternion));
                GalvaTra.HelperTool.ChangeParentAtOrigin(_shadow, EntityObject, Vector3.zero, default(Quaternion));
                _shadow.transform.localPosition = GalvaTra.StringParser.ParseVector3(_baseData.shadow_offset);
                _shadow.transform.localScale = GalvaTra.StringParser.ParseVector3(_baseData.shadow_scale);
            }
            AnimatorDone rcs = EntityObject.AddComponent<AnimatorDone>();
            rcs.anim = EntityAnim;
            _modelData = DataManager.battleship_ship_model[item.shipid];

            _gridWidth = _modelData.width;
            _gridHeight = _modelData.height;

            UnitAnimation unitAni = EntityObject.AddComponent<UnitAnimation>();
            unitAni.EventHandler = this;

            LoadCannon();
        }
    }

    void FixedUpdate()
    {
        FixedRun();
    }
}
