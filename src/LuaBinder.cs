/// <summary>
/// Maps a type name to the Register call of one Wrap class and runs that call against the Lua state
/// L, at most once per name while that name stays in wrapList. Bind is the entry point: it rejects
/// null, checks the name against the shared static wrapList, records it, appends the suffix "Wrap",
/// and dispatches through one string switch. wrapList is shared by every caller and by every L
/// passed in, so the first call with a name does the registering and later calls with that name do
/// nothing. Names with no matching case are still recorded and are otherwise ignored, with no error
/// raised.
/// </summary>
public static class LuaBinder
{
	/// <summary>
	/// Holds every non-null name passed to Bind, in first-seen order and without the "Wrap" suffix,
	/// e.g. "Transform" rather than "TransformWrap". It is static and public, so it lasts for the
	/// whole process and is not tied to any one L. A name bound once is skipped for every later
	/// state until some code removes it from this list. Contains is a linear scan, so each Bind
	/// costs one pass over all names recorded so far.
	/// </summary>
	public static System.Collections.Generic.List<string> wrapList = new System.Collections.Generic.List<string>();	/// <summary>
	/// LuaBridge绑定器，用于绑定自己生成的Wrap类
	/// </summary>
	public static void Bind(System.IntPtr L, string type = null)
	{
		// Null returns before anything is recorded, and Bind(L) with no name passes null by
		// default. A repeated name also returns here, so Bind(L, "Camera") twice calls
		// CameraWrap.Register only on the first call. The comparison is ordinal and
		// case-sensitive, so "camera" counts as a different name and would be recorded separately.
		if (type == null || wrapList.Contains(type))
			return;
		// The name is recorded before the switch runs. It is therefore marked as bound even when
		// no case matches or when the Register call below throws, and later calls with that name
		// return at the check above. An empty string passes the null test, is recorded here,
		// becomes "Wrap" below and matches no case.
		wrapList.Add(type);
		// Only the local copy gets the suffix; the entry just added to wrapList keeps the bare
		// name. Callers pass the bare name: Bind(L, "Transform") switches on "TransformWrap".
		// Bind(L, "TransformWrap") instead switches on "TransformWrapWrap", matches no case, and
		// still leaves "TransformWrap" in the list.
		type += "Wrap";

		// Matching is on the whole string, exact and case-sensitive, with no prefix or partial
		// match. "AnimationWrap" and "AnimationStateWrap" are separate cases, and "Animation"
		// reaches only the first. There is no default branch, so an unknown name falls through
		// silently and Bind returns with nothing registered and no error.
		switch (type)
		{
			// Each case makes one Register call with the same L that Bind received and then
			// breaks, so no case falls through into the next one.
			case "AircraftCarrierWrap":
				AircraftCarrierWrap.Register(L);
				break;
			case "AnimationBlendModeWrap":
				AnimationBlendModeWrap.Register(L);
				break;
			case "AnimationClipWrap":
				AnimationClipWrap.Register(L);
				break;
			case "AnimationStateWrap":
				AnimationStateWrap.Register(L);
				break;
			case "AnimationWrap":
				AnimationWrap.Register(L);
				break;
			case "AppConstWrap":
				AppConstWrap.Register(L);
				break;
			case "ApplicationWrap":
				ApplicationWrap.Register(L);
				break;
			case "AppTypeWrap":
				AppTypeWrap.Register(L);
				break;
			case "AssetBundleWrap":
				AssetBundleWrap.Register(L);
				break;
			case "AsyncOperationWrap":
				AsyncOperationWrap.Register(L);
				break;
			case "AttackDirctionWrap":
				AttackDirctionWrap.Register(L);
				break;
			case "AttackExitTypeWrap":
				AttackExitTypeWrap.Register(L);
				break;
			case "AttackGuideObjectWrap":
				AttackGuideObjectWrap.Register(L);
				break;
			case "AttackSceneWrap":
				AttackSceneWrap.Register(L);
				break;
			// Keys can mix letter case inside the name, and the caller must repeat that casing
			// exactly. "AttackScene_STATE" reaches this case, while "AttackScene_State" is
			// recorded in wrapList and matches nothing.
			case "AttackScene_STATEWrap":
				AttackScene_STATEWrap.Register(L);
				break;
			case "AudioClipWrap":
				AudioClipWrap.Register(L);
				break;
			case "AudioSourceWrap":
				AudioSourceWrap.Register(L);
				break;
			case "BattleEventSceneWrap":
				BattleEventSceneWrap.Register(L);
				break;
			case "BattleEventTypeWrap":
				BattleEventTypeWrap.Register(L);
				break;
			case "BattleEventWrap":
				BattleEventWrap.Register(L);
				break;
			case "BattleHeaderWrap":
				BattleHeaderWrap.Register(L);
				break;
			case "BattlePlaneWrap":
				BattlePlaneWrap.Register(L);
				break;
			case "BattleSceneWrap":
				BattleSceneWrap.Register(L);
				break;
			case "BattleShipWrap":
				BattleShipWrap.Register(L);
				break;
			case "BattleUnitWrap":
				BattleUnitWrap.Register(L);
				break;
			case "BehaviourWrap":
				BehaviourWrap.Register(L);
				break;
			case "BlendWeightsWrap":
				BlendWeightsWrap.Register(L);
				break;
			case "BoundTextWrap":
				BoundTextWrap.Register(L);
				break;
			case "BoxColliderWrap":
				BoxColliderWrap.Register(L);
				break;
			case "BufferAttributeTypeWrap":
				BufferAttributeTypeWrap.Register(L);
				break;
			case "BufferValueTypeWrap":
				BufferValueTypeWrap.Register(L);
				break;
			case "ButtonUIEventWrap":
				ButtonUIEventWrap.Register(L);
				break;
			case "CameraClearFlagsWrap":
				CameraClearFlagsWrap.Register(L);
				break;
			case "CameraWrap":
				CameraWrap.Register(L);
				break;
			case "CannonWrap":
				CannonWrap.Register(L);
				break;
			case "CanvasWrap":
				CanvasWrap.Register(L);
				break;
			case "CharacterControllerWrap":
				CharacterControllerWrap.Register(L);
				break;
			case "ColliderWrap":
				ColliderWrap.Register(L);
				break;
			case "ComponentWrap":
				ComponentWrap.Register(L);
				break;
			case "ConstTableWrap":
				ConstTableWrap.Register(L);
				break;
			case "DamageEventWrap":
				DamageEventWrap.Register(L);
				break;
			case "DamageUnitWrap":
				DamageUnitWrap.Register(L);
				break;
			case "DataManagerWrap":
				DataManagerWrap.Register(L);
				break;
			case "DateTimeWrap":
				DateTimeWrap.Register(L);
				break;
			case "DelegateFactoryWrap":
				DelegateFactoryWrap.Register(L);
				break;
			case "DelegateWrap":
				DelegateWrap.Register(L);
				break;
			// Keys use underscores where a dotted name would have dots, so the caller must pass
			// "DG_Tweening_DOTween" to reach this case. "DG.Tweening.DOTween" builds a string that
			// no case holds, so it is recorded in wrapList and otherwise ignored.
			case "DG_Tweening_DOTweenWrap":
				DG_Tweening_DOTweenWrap.Register(L);
				break;
			case "DG_Tweening_EaseWrap":
				DG_Tweening_EaseWrap.Register(L);
				break;
			case "DG_Tweening_LoopTypeWrap":
				DG_Tweening_LoopTypeWrap.Register(L);
				break;
			case "DG_Tweening_RotateModeWrap":
				DG_Tweening_RotateModeWrap.Register(L);
				break;
			case "DG_Tweening_SequenceWrap":
				DG_Tweening_SequenceWrap.Register(L);
				break;
			case "DG_Tweening_TweenerWrap":
				DG_Tweening_TweenerWrap.Register(L);
				break;
			case "DG_Tweening_TweenWrap":
				DG_Tweening_TweenWrap.Register(L);
				break;
			case "DoTweenManagerWrap":
				DoTweenManagerWrap.Register(L);
				break;
			case "DragObjectWrap":
				DragObjectWrap.Register(L);
				break;
			case "DragShipWrap":
				DragShipWrap.Register(L);
				break;
			case "DragSkillWrap":
				DragSkillWrap.Register(L);
				break;
			case "EditorStatusWrap":
				EditorStatusWrap.Register(L);
				break;
			case "EnumWrap":
				EnumWrap.Register(L);
				break;
			case "FireControlSystemWrap":
				FireControlSystemWrap.Register(L);
				break;
			case "FireEventWrap":
				FireEventWrap.Register(L);
				break;
			case "GameManagerWrap":
				GameManagerWrap.Register(L);
				break;
			case "GameObjectWrap":
				GameObjectWrap.Register(L);
				break;
			case "GPAUnityHelperWrap":
				GPAUnityHelperWrap.Register(L);
				break;
			case "GridScrollerWrap":
				GridScrollerWrap.Register(L);
				break;
			case "GuideMaskWrap":
				GuideMaskWrap.Register(L);
				break;
			case "GuideObjectWrap":
				GuideObjectWrap.Register(L);
				break;
			// Only the exact string "GuideObject_GuideObjectType" reaches this case. Binding
			// "GuideObject" reaches the GuideObjectWrap case above instead, and it does not mark
			// this name in wrapList.
			case "GuideObject_GuideObjectTypeWrap":
				GuideObject_GuideObjectTypeWrap.Register(L);
				break;
			case "HomeSceneWrap":
				HomeSceneWrap.Register(L);
				break;
			case "HorizontalWrapModeWrap":
				HorizontalWrapModeWrap.Register(L);
				break;
			case "IAPUnityHelperWrap":
				IAPUnityHelperWrap.Register(L);
				break;
			case "IEnumeratorWrap":
				IEnumeratorWrap.Register(L);
				break;
			case "InputWrap":
				InputWrap.Register(L);
				break;
			case "KeyCodeWrap":
				KeyCodeWrap.Register(L);
				break;
			case "LanguageManagerWrap":
				LanguageManagerWrap.Register(L);
				break;
			case "LayerManagerWrap":
				LayerManagerWrap.Register(L);
				break;
			case "LightTypeWrap":
				LightTypeWrap.Register(L);
				break;
			case "LightWrap":
				LightWrap.Register(L);
				break;
			// LuaBridgeWrap, SceneLuaBridgeWrap and UILuaBridgeWrap are three separate keys.
			// Binding "LuaBridge" registers only this first one, and the other two each need their
			// own Bind call with their own full name.
			case "LuaBridgeWrap":
				LuaBridgeWrap.Register(L);
				break;
			case "MainCharacterWrap":
				MainCharacterWrap.Register(L);
				break;
			case "MaterialWrap":
				MaterialWrap.Register(L);
				break;
			case "MeshColliderWrap":
				MeshColliderWrap.Register(L);
				break;
			case "MeshRendererWrap":
				MeshRendererWrap.Register(L);
				break;
			case "MonoBehaviourWrap":
				MonoBehaviourWrap.Register(L);
				break;
			case "MyWorldMapShipWrap":
				MyWorldMapShipWrap.Register(L);
				break;
			// This key and the "System_ObjectWrap" case further down are distinct strings. Bind(L,
			// "Object") and Bind(L, "System_Object") each reach their own Register call, and each
			// name is recorded in wrapList separately.
			case "ObjectWrap":
				ObjectWrap.Register(L);
				break;
			case "ParticleAnimatorWrap":
				ParticleAnimatorWrap.Register(L);
				break;
			case "ParticleEmitterWrap":
				ParticleEmitterWrap.Register(L);
				break;
			case "ParticleRendererWrap":
				ParticleRendererWrap.Register(L);
				break;
			case "ParticleSystemWrap":
				ParticleSystemWrap.Register(L);
				break;
			case "PhysicsWrap":
				PhysicsWrap.Register(L);
				break;
			case "PlaneFormationWrap":
				PlaneFormationWrap.Register(L);
				break;
			case "PlaneFormation_AttackStateWrap":
				PlaneFormation_AttackStateWrap.Register(L);
				break;
			case "PlaneLaunchEventWrap":
				PlaneLaunchEventWrap.Register(L);
				break;
			case "PlaneStandWrap":
				PlaneStandWrap.Register(L);
				break;
			case "PlaneTypeWrap":
				PlaneTypeWrap.Register(L);
				break;
			case "PlayModeWrap":
				PlayModeWrap.Register(L);
				break;
			case "PortSceneWrap":
				PortSceneWrap.Register(L);
				break;
			case "ProgressBarWrap":
				ProgressBarWrap.Register(L);
				break;
			case "QualitySettingsWrap":
				QualitySettingsWrap.Register(L);
				break;
			case "QueueModeWrap":
				QueueModeWrap.Register(L);
				break;
			case "RecruitSceneWrap":
				RecruitSceneWrap.Register(L);
				break;
			case "RectOffsetWrap":
				RectOffsetWrap.Register(L);
				break;
			case "RectTransformWrap":
				RectTransformWrap.Register(L);
				break;
			case "RendererWrap":
				RendererWrap.Register(L);
				break;
			case "RenderModeWrap":
				RenderModeWrap.Register(L);
				break;
			case "RenderSettingsWrap":
				RenderSettingsWrap.Register(L);
				break;
			case "RenderTextureWrap":
				RenderTextureWrap.Register(L);
				break;
			case "ReplaySceneWrap":
				ReplaySceneWrap.Register(L);
				break;
			case "ResourcesManagerWrap":
				ResourcesManagerWrap.Register(L);
				break;
			case "SceneBaseWrap":
				SceneBaseWrap.Register(L);
				break;
			case "SceneGuideObjectWrap":
				SceneGuideObjectWrap.Register(L);
				break;
			case "SceneIDWrap":
				SceneIDWrap.Register(L);
				break;
			case "SceneLuaBridgeWrap":
				SceneLuaBridgeWrap.Register(L);
				break;
			case "SceneManagerWrap":
				SceneManagerWrap.Register(L);
				break;
			case "ScreenWrap":
				ScreenWrap.Register(L);
				break;
			case "ServerDataWrap":
				ServerDataWrap.Register(L);
				break;
			case "ShipFormationEditorSceneWrap":
				ShipFormationEditorSceneWrap.Register(L);
				break;
			case "ShipStatusSelectedWrap":
				ShipStatusSelectedWrap.Register(L);
				break;
			case "SkillBufferEventWrap":
				SkillBufferEventWrap.Register(L);
				break;
			case "SkinnedMeshRendererWrap":
				SkinnedMeshRendererWrap.Register(L);
				break;
			case "SleepTimeoutWrap":
				SleepTimeoutWrap.Register(L);
				break;
			case "SoundManagerWrap":
				SoundManagerWrap.Register(L);
				break;
			case "SpaceWrap":
				SpaceWrap.Register(L);
				break;
			case "SphereColliderWrap":
				SphereColliderWrap.Register(L);
				break;
			case "SpriteWrap":
				SpriteWrap.Register(L);
				break;
			// This is the only key that starts with a lowercase letter. Bind(L, "string") reaches
			// it, while Bind(L, "String") builds "StringWrap", which matches no case.
			case "stringWrap":
				stringWrap.Register(L);
				break;
			case "SuperTextWrap":
				SuperTextWrap.Register(L);
				break;
			case "SuperText_HrefClickEventWrap":
				SuperText_HrefClickEventWrap.Register(L);
				break;
			case "SwitchWrap":
				SwitchWrap.Register(L);
				break;
			case "SystemInfoWrap":
				SystemInfoWrap.Register(L);
				break;
			case "SystemLanguageWrap":
				SystemLanguageWrap.Register(L);
				break;
			case "SystemSettingsWrap":
				SystemSettingsWrap.Register(L);
				break;
			case "System_ObjectWrap":
				System_ObjectWrap.Register(L);
				break;
			case "TextAnchorWrap":
				TextAnchorWrap.Register(L);
				break;
			case "TextMaskWrap":
				TextMaskWrap.Register(L);
				break;
			case "TextureWrap":
				TextureWrap.Register(L);
				break;
			case "TickTimerWrap":
				TickTimerWrap.Register(L);
				break;
			case "TickTimer_TimeCallBackWrap":
				TickTimer_TimeCallBackWrap.Register(L);
				break;
			case "TimeWrap":
				TimeWrap.Register(L);
				break;
			case "TouchListenerWrap":
				TouchListenerWrap.Register(L);
				break;
			case "TouchPhaseWrap":
				TouchPhaseWrap.Register(L);
				break;
			case "TouchScreenKeyboardTypeWrap":
				TouchScreenKeyboardTypeWrap.Register(L);
				break;
			case "TouchScreenKeyboardWrap":
				TouchScreenKeyboardWrap.Register(L);
				break;
			case "TrackedReferenceWrap":
				TrackedReferenceWrap.Register(L);
				break;
			case "TransformWrap":
				TransformWrap.Register(L);
				break;
			case "TryNormalSkillResultWrap":
				TryNormalSkillResultWrap.Register(L);
				break;
			// Only the bare name "Type" reaches this case. It is unrelated to the
			// UnityEngine_UI_Image_Type case below, which needs its full prefix, and binding one
			// does not mark the other in wrapList.
			case "TypeWrap":
				TypeWrap.Register(L);
				break;
			case "UIColorWrap":
				UIColorWrap.Register(L);
				break;
			case "UIColor_eEffectTypeWrap":
				UIColor_eEffectTypeWrap.Register(L);
				break;
			case "UIEffectWrap":
				UIEffectWrap.Register(L);
				break;
			case "UIEventListenerWrap":
				UIEventListenerWrap.Register(L);
				break;
			case "UIGuideObjectWrap":
				UIGuideObjectWrap.Register(L);
				break;
			case "UILuaBridgeWrap":
				UILuaBridgeWrap.Register(L);
				break;
			case "UIScrollRectControlWrap":
				UIScrollRectControlWrap.Register(L);
				break;
			case "UIVLayoutWrap":
				UIVLayoutWrap.Register(L);
				break;
			// The UnityEngine_EventSystems_ and UnityEngine_UI_ keys that follow are full
			// underscore-joined names. Passing only the last part, such as "Button", builds
			// "ButtonWrap", which matches nothing, so the UnityEngine_UI_ButtonWrap case is not
			// reached.
			case "UnityEngine_EventSystems_BaseEventDataWrap":
				UnityEngine_EventSystems_BaseEventDataWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_BaseInputModuleWrap":
				UnityEngine_EventSystems_BaseInputModuleWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_BaseRaycasterWrap":
				UnityEngine_EventSystems_BaseRaycasterWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_EventSystemWrap":
				UnityEngine_EventSystems_EventSystemWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_PointerEventDataWrap":
				UnityEngine_EventSystems_PointerEventDataWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_PointerInputModuleWrap":
				UnityEngine_EventSystems_PointerInputModuleWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_StandaloneInputModuleWrap":
				UnityEngine_EventSystems_StandaloneInputModuleWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_TouchInputModuleWrap":
				UnityEngine_EventSystems_TouchInputModuleWrap.Register(L);
				break;
			case "UnityEngine_EventSystems_UIBehaviourWrap":
				UnityEngine_EventSystems_UIBehaviourWrap.Register(L);
				break;
			case "UnityEngine_Events_UnityEventBaseWrap":
				UnityEngine_Events_UnityEventBaseWrap.Register(L);
				break;
			case "UnityEngine_Events_UnityEventWrap":
				UnityEngine_Events_UnityEventWrap.Register(L);
				break;
			case "UnityEngine_UI_ButtonWrap":
				UnityEngine_UI_ButtonWrap.Register(L);
				break;
			case "UnityEngine_UI_Button_ButtonClickedEventWrap":
				UnityEngine_UI_Button_ButtonClickedEventWrap.Register(L);
				break;
			case "UnityEngine_UI_CanvasScalerWrap":
				UnityEngine_UI_CanvasScalerWrap.Register(L);
				break;
			case "UnityEngine_UI_CanvasScaler_ScaleModeWrap":
				UnityEngine_UI_CanvasScaler_ScaleModeWrap.Register(L);
				break;
			case "UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap":
				UnityEngine_UI_CanvasScaler_ScreenMatchModeWrap.Register(L);
				break;
			case "UnityEngine_UI_CanvasScaler_UnitWrap":
				UnityEngine_UI_CanvasScaler_UnitWrap.Register(L);
				break;
			case "UnityEngine_UI_DropdownWrap":
				UnityEngine_UI_DropdownWrap.Register(L);
				break;
			case "UnityEngine_UI_Dropdown_DropdownEventWrap":
				UnityEngine_UI_Dropdown_DropdownEventWrap.Register(L);
				break;
			case "UnityEngine_UI_Dropdown_OptionDataWrap":
				UnityEngine_UI_Dropdown_OptionDataWrap.Register(L);
				break;
			case "UnityEngine_UI_GraphicRaycasterWrap":
				UnityEngine_UI_GraphicRaycasterWrap.Register(L);
				break;
			case "UnityEngine_UI_GraphicWrap":
				UnityEngine_UI_GraphicWrap.Register(L);
				break;
			case "UnityEngine_UI_GridLayoutGroupWrap":
				UnityEngine_UI_GridLayoutGroupWrap.Register(L);
				break;
			case "UnityEngine_UI_GridLayoutGroup_ConstraintWrap":
				UnityEngine_UI_GridLayoutGroup_ConstraintWrap.Register(L);
				break;
			case "UnityEngine_UI_HorizontalLayoutGroupWrap":
				UnityEngine_UI_HorizontalLayoutGroupWrap.Register(L);
				break;
			case "UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap":
				UnityEngine_UI_HorizontalOrVerticalLayoutGroupWrap.Register(L);
				break;
			case "UnityEngine_UI_ImageWrap":
				UnityEngine_UI_ImageWrap.Register(L);
				break;
			case "UnityEngine_UI_Image_FillMethodWrap":
				UnityEngine_UI_Image_FillMethodWrap.Register(L);
				break;
			case "UnityEngine_UI_Image_Origin180Wrap":
				UnityEngine_UI_Image_Origin180Wrap.Register(L);
				break;
			case "UnityEngine_UI_Image_Origin360Wrap":
				UnityEngine_UI_Image_Origin360Wrap.Register(L);
				break;
			case "UnityEngine_UI_Image_Origin90Wrap":
				UnityEngine_UI_Image_Origin90Wrap.Register(L);
				break;
			case "UnityEngine_UI_Image_OriginHorizontalWrap":
				UnityEngine_UI_Image_OriginHorizontalWrap.Register(L);
				break;
			case "UnityEngine_UI_Image_OriginVerticalWrap":
				UnityEngine_UI_Image_OriginVerticalWrap.Register(L);
				break;
			case "UnityEngine_UI_Image_TypeWrap":
				UnityEngine_UI_Image_TypeWrap.Register(L);
				break;
			case "UnityEngine_UI_InputFieldWrap":
				UnityEngine_UI_InputFieldWrap.Register(L);
				break;
			case "UnityEngine_UI_InputField_CharacterValidationWrap":
				UnityEngine_UI_InputField_CharacterValidationWrap.Register(L);
				break;
			case "UnityEngine_UI_InputField_ContentTypeWrap":
				UnityEngine_UI_InputField_ContentTypeWrap.Register(L);
				break;
			case "UnityEngine_UI_InputField_InputTypeWrap":
				UnityEngine_UI_InputField_InputTypeWrap.Register(L);
				break;
			case "UnityEngine_UI_InputField_LineTypeWrap":
				UnityEngine_UI_InputField_LineTypeWrap.Register(L);
				break;
			case "UnityEngine_UI_InputField_OnChangeEventWrap":
				UnityEngine_UI_InputField_OnChangeEventWrap.Register(L);
				break;
			case "UnityEngine_UI_InputField_SubmitEventWrap":
				UnityEngine_UI_InputField_SubmitEventWrap.Register(L);
				break;
			case "UnityEngine_UI_LayoutElementWrap":
				UnityEngine_UI_LayoutElementWrap.Register(L);
				break;
			case "UnityEngine_UI_LayoutGroupWrap":
				UnityEngine_UI_LayoutGroupWrap.Register(L);
				break;
			case "UnityEngine_UI_MaskableGraphicWrap":
				UnityEngine_UI_MaskableGraphicWrap.Register(L);
				break;
			case "UnityEngine_UI_MaskWrap":
				UnityEngine_UI_MaskWrap.Register(L);
				break;
			case "UnityEngine_UI_RawImageWrap":
				UnityEngine_UI_RawImageWrap.Register(L);
				break;
			case "UnityEngine_UI_ScrollRectWrap":
				UnityEngine_UI_ScrollRectWrap.Register(L);
				break;
			case "UnityEngine_UI_ScrollRect_MovementTypeWrap":
				UnityEngine_UI_ScrollRect_MovementTypeWrap.Register(L);
				break;
			case "UnityEngine_UI_ScrollRect_ScrollRectEventWrap":
				UnityEngine_UI_ScrollRect_ScrollRectEventWrap.Register(L);
				break;
			case "UnityEngine_UI_SelectableWrap":
				UnityEngine_UI_SelectableWrap.Register(L);
				break;
			case "UnityEngine_UI_Selectable_TransitionWrap":
				UnityEngine_UI_Selectable_TransitionWrap.Register(L);
				break;
			case "UnityEngine_UI_SliderWrap":
				UnityEngine_UI_SliderWrap.Register(L);
				break;
			case "UnityEngine_UI_Slider_DirectionWrap":
				UnityEngine_UI_Slider_DirectionWrap.Register(L);
				break;
			case "UnityEngine_UI_Slider_SliderEventWrap":
				UnityEngine_UI_Slider_SliderEventWrap.Register(L);
				break;
			case "UnityEngine_UI_TabGroupWrap":
				UnityEngine_UI_TabGroupWrap.Register(L);
				break;
			case "UnityEngine_UI_TabWrap":
				UnityEngine_UI_TabWrap.Register(L);
				break;
			case "UnityEngine_UI_TextWrap":
				UnityEngine_UI_TextWrap.Register(L);
				break;
			case "UnityEngine_UI_ToggleGroupWrap":
				UnityEngine_UI_ToggleGroupWrap.Register(L);
				break;
			case "UnityEngine_UI_ToggleWrap":
				UnityEngine_UI_ToggleWrap.Register(L);
				break;
			case "UnityEngine_UI_Toggle_ToggleEventWrap":
				UnityEngine_UI_Toggle_ToggleEventWrap.Register(L);
				break;
			case "UnityEngine_UI_Toggle_ToggleTransitionWrap":
				UnityEngine_UI_Toggle_ToggleTransitionWrap.Register(L);
				break;
			case "UnityEngine_UI_VerticalLayoutGroupWrap":
				UnityEngine_UI_VerticalLayoutGroupWrap.Register(L);
				break;
			// UnityEvent_float, UnityEvent_int, UnityEvent_string and UnityEvent_Vector2 are four
			// separate keys, each with its own Register call. Binding one of them does not record
			// the others in wrapList.
			case "UnityEvent_floatWrap":
				UnityEvent_floatWrap.Register(L);
				break;
			case "UnityEvent_intWrap":
				UnityEvent_intWrap.Register(L);
				break;
			case "UnityEvent_stringWrap":
				UnityEvent_stringWrap.Register(L);
				break;
			case "UnityEvent_Vector2Wrap":
				UnityEvent_Vector2Wrap.Register(L);
				break;
			case "UseSkillErrorWrap":
				UseSkillErrorWrap.Register(L);
				break;
			case "UtilWrap":
				UtilWrap.Register(L);
				break;
			case "VerticalWrapModeWrap":
				VerticalWrapModeWrap.Register(L);
				break;
			case "WorldMapDataWrap":
				WorldMapDataWrap.Register(L);
				break;
			case "WorldMapFactoryWrap":
				WorldMapFactoryWrap.Register(L);
				break;
			case "WorldMapGuideSceneWrap":
				WorldMapGuideSceneWrap.Register(L);
				break;
			case "WorldMapIsLandWrap":
				WorldMapIsLandWrap.Register(L);
				break;
			case "WorldMapResWrap":
				WorldMapResWrap.Register(L);
				break;
			case "WorldMapSceneWrap":
				WorldMapSceneWrap.Register(L);
				break;
			case "WorldMapShipWrap":
				WorldMapShipWrap.Register(L);
				break;
			case "WorldMapShip_ActionStateWrap":
				WorldMapShip_ActionStateWrap.Register(L);
				break;
			case "WorldMapUnitTypeWrap":
				WorldMapUnitTypeWrap.Register(L);
				break;
			case "WorldMapUnitWrap":
				WorldMapUnitWrap.Register(L);
				break;
			// Bind(L, "WWW") builds "WWWWrap" and reaches this case. Because the match is
			// case-sensitive, "Www" builds "WwwWrap" and reaches nothing.
			case "WWWWrap":
				WWWWrap.Register(L);
				break;
			// The last two cases keep their namespace prefix in the same underscore form, for
			// example "GalvaTra_NetConnector".
			case "GalvaTra_NetConnectorWrap":
				GalvaTra_NetConnectorWrap.Register(L);
				break;
			// After this last case the switch ends, and Bind returns no value whether or not a
			// Register call ran. Callers therefore cannot tell from the call whether a name
			// matched. An entry in wrapList shows only that the name was seen, not that a Wrap
			// class was registered for it.
			case "GalvaTra_StringParserWrap":
				GalvaTra_StringParserWrap.Register(L);
				break;
		}
	}
}
