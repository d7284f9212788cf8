/*
 * Tab is a Button that toggles isOn on click or submit, and TabGroup turns every other registered
 * tab off when one reports on, so at most one tab is on among active group members. Tabs register
 * with their serialized group on enable and unregister on disable while keeping the reference.
 * While a tab sits in a group and is active, its interactable follows !isOn, so the selected tab
 * can't be clicked off. DoStateTransition also fires the button's animator triggers when the
 * transition is SpriteSwap.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Tab : Button
    {
        [SerializeField]
        private bool m_IsOn;

        [SerializeField]
        private TabGroup m_Group;

        /// <summary>
        /// Extra callback run after the base click handling (which fires onClick) and after the
        /// toggle.
        /// </summary>
        private ButtonClickedEvent m_onClickCallBack = new ButtonClickedEvent();

        protected Tab()
        {
            m_IsOn = false;
            interactable = true;
        }

        public TabGroup group//没有编辑器的时候这个属性够用了
        {
            get { return m_Group; }
            set { SetTabGroup(value, true); }

        }

        public ButtonClickedEvent onClickCallBack
        {
            get { return m_onClickCallBack; }
            set { m_onClickCallBack = value; }
        }

        public void OnSelected()
        {
            if (m_Group != null)
            {
                m_Group.SelectTab(this);
            }
        }

        public void OnUnSelected()
        {
            if (m_Group != null)
            {
                m_Group.UnSelectTab(this);
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetTabGroup(m_Group, false);
        }

        protected override void OnDisable()
        {
            SetTabGroup(null, false);
            base.OnDisable();
        }

        /// <summary>
        /// Leaves the current group, optionally swaps the reference, rejoins if active, and tells a
        /// new group this tab is on. OnDisable passes null with false, so m_Group is kept and only
        /// unregistration happens; OnEnable passes the same group, so no notify.
        /// </summary>
        private void SetTabGroup(TabGroup newGroup, bool setMemberValue)
        {
            var oldMgroup = m_Group; //记录当前TabGroup
            if (m_Group != null)
            {
                m_Group.UnregisterTab(this);  //老的组先注销这个Tab，
            }

            if (setMemberValue)
            {
                m_Group = newGroup;  
            }

            if (m_Group != null && IsActive())
            {
                m_Group.RegisterTab(this);  //如果这个Tab有实例存在则新组里添加这个Tab
            }

            if (newGroup != null && newGroup != oldMgroup && isOn && IsActive())
            {
                m_Group.NotifyTabOn(this);
            }

        }

        public bool isOn
        {
            get { return m_IsOn; }
            set { Set(value); }
        }

        private void Set(bool value)
        {
            // Same value is a no-op; group effects apply only while the tab has a group and is
            // active.
            if (m_IsOn == value)
            {
                return;
            }
            m_IsOn = value;

            if (m_Group != null && IsActive())
            {
                //变颜色，通知group，因为Button类一开始不知道你要赋什么颜色，Tab要设置不能同时选取多个，所以颜色
                //问题留给你试group自己解决并重新设置颜色。
                interactable = !m_IsOn;
                if (m_IsOn)
                    m_Group.NotifyTabOn(this);
            }

        }

        /*****内部Tab事件*****/
        private void InternalTab()
        {
            // Inactive or non-interactable tabs ignore clicks, so a selected tab in a group is
            // never toggled off by a click.
            if (!IsActive() || !IsInteractable())
            {
                return;
            }
            isOn = !isOn;
         }

        protected override void DoStateTransition(SelectionState state, bool instant)//重写状态处理会调方法,
        {
            base.DoStateTransition(state, instant);
            //切套扣动画
            string triggerName;
            switch (state)
            {
                case SelectionState.Normal:
                    {
                        triggerName = animationTriggers.normalTrigger;
                        break;
                    }
                case SelectionState.Highlighted:
                    {
                        triggerName = animationTriggers.highlightedTrigger;
                        break;
                    }
                case SelectionState.Pressed:
                    {
                        triggerName = animationTriggers.pressedTrigger;
                        break;
                    }
                case SelectionState.Disabled:
                    {
                        triggerName = animationTriggers.disabledTrigger;
                        break;
                    }
                default:
                    {
                        triggerName = string.Empty;
                        break;
                    }
            }
            // Selectable already plays triggers for the Animation transition; here they are also
            // fired under SpriteSwap.
            if (gameObject.activeInHierarchy)
            {
                switch (transition)
                {
                    case Transition.SpriteSwap:
                        {
                            TriggerAnimation(triggerName);
                            break;
                        }
                    default:
                        break;
                }
            }

        }
        private void TriggerAnimation(string triggername)
        {
            if (animator == null || !animator.isActiveAndEnabled || animator.runtimeAnimatorController == null
                || string.IsNullOrEmpty(triggername))
            {
                return;
            }
            // All four triggers are reset first so only the new one is pending.
            animator.ResetTrigger(animationTriggers.normalTrigger);
            animator.ResetTrigger(animationTriggers.pressedTrigger);
            animator.ResetTrigger(animationTriggers.highlightedTrigger);
            animator.ResetTrigger(animationTriggers.disabledTrigger);
            animator.SetTrigger(triggername);
        }



        public override void OnPointerClick(PointerEventData eventData)//重载了Selectable中的事件方法
        {
            base.OnPointerClick(eventData);
            InternalTab();
            if (m_onClickCallBack != null)
            {
                m_onClickCallBack.Invoke();
            }
        }

        public override void OnSubmit(BaseEventData eventData)//同上
        {
            base.OnSubmit(eventData);
            InternalTab();
        }

    }
    /// <summary>
    /// Keeps the registered tabs in a list; each method works on that list, and Register and
    /// Unregister ignore duplicates and absent tabs.
    /// </summary>
    public class TabGroup : UIBehaviour
    {
        private List<Tab> m_Tabs = new List<Tab>();

        protected TabGroup()
        {
        }

        private void ValidateTabIsInGroup(Tab tab)
        {
          
            if (tab == null || !m_Tabs.Contains(tab))
            {
                // Only logs an error; the caller still goes on.
                Debug.LogError(string.Format("tab {0} is not part of TabGroup {1}", tab, this));
            }
        }

        /// <summary>
        /// Example: tabs A, B and C with B turned on set A and C off, and each of them, if active,
        /// becomes interactable again.
        /// </summary>
        public void NotifyTabOn(Tab Tab)
        {
            ValidateTabIsInGroup(Tab);
            for (var i = 0; i < m_Tabs.Count; i++)
            {
                if (m_Tabs[i] == Tab)
                {
                    continue;
                }

                m_Tabs[i].isOn = false;

            }
        }
        public void SelectTab(Tab Tab)
        {
            ValidateTabIsInGroup(Tab);
            // Turns the tab on and runs its Button onClick by hand, only when it was off.
            if (!Tab.isOn)
            {
                Tab.isOn = true;
                if (Tab.onClick != null)
                {
                    Tab.onClick.Invoke();
                }
            }
        }
        public void UnSelectTab(Tab Tab)
        {
            ValidateTabIsInGroup(Tab);
            if (Tab.isOn)
            {
                Tab.isOn = false;
            }
        }
        public void UnregisterTab(Tab Tab)
        {
            if (m_Tabs.Contains(Tab))
            {
                m_Tabs.Remove(Tab);
            }
        }
        public void RegisterTab(Tab Tab)
        {
            if (!m_Tabs.Contains(Tab))
            {
                m_Tabs.Add(Tab);
            }
        }
        public bool AnyTabsOn()
        {
            // True when any registered tab is on; Find returns null when none is.
            return m_Tabs.Find(x => x.isOn) != null;
        }
        public void Clear()
        {
            // Drops all registrations without changing any tab's isOn.
            m_Tabs.Clear();
        }
    }
}
