/*
 * Reveals a child text line by line, left to right, by feeding three floats to a custom shader
 * material on this graphic, with a Mask on the same object. speak sets the text and raises
 * speaking, which calls initMask to size the first line. While speaking and not paused, Update
 * runs DoSpeak each frame, widening the revealed part by speed × deltaTime and moving to the next
 * line through lineStep; after the last line speaking drops and onSpeedEnd runs. When the text has
 * no line bounds yet, initMask hands this mask to the text and sets ReqInit instead.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GalvaTra;

public class TextMask : MaskableGraphic
{
    public delegate void OnSpeakEndFunc();

    public OnSpeakEndFunc onSpeedEnd;
    #region 由Generator控制初始化
    private bool _bReqInit = false;

    public bool ReqInit {
        get
        {
            return _bReqInit;
        }
        set
        {
            _bReqInit = value;
        }
         }
    #endregion
                    
    #region 文本内容
    private BoundText _targeText = null;
   
    public bool pause = false;
    #endregion

    #region 遮罩
    private UnityEngine.UI.Mask _targetMask = null;
    #endregion

    #region 特殊属性
    [SerializeField, SetProperty("speaking")]
    private bool _speaking = false;
    public bool speaking {
        get
        {
            return _speaking;
        }
        set
        {
            // Setting true starts from the first line; setting false runs onSpeedEnd every time,
            // even when speaking was already false.
            if (value)
            {
                initMask();
                resetMask();      
            }
            else
            {
                if (onSpeedEnd != null)
                {
                    onSpeedEnd();
                }   
            }
            _speaking = value;
        }
    }
    #endregion
    #region 特殊属性
    public float speed = 1.0f;

    private int _curLine = 0;
    private float _yShowLine = 0;
    private float _xShowOffset = 0;
    private float _yShowOffset = 0;
    private Vector2 _size;
    #endregion

    public string text {
        get
        {
         return   _targeText.text;
        }
        set
        {
            // The child text and the Mask are looked up here too, so text can be set before Start
            // has run.
            if (_targeText == null)
            {
                _targeText = transform.GetChild(0).GetComponent<BoundText>();
            }
            if (_targetMask == null)
            {
                _targetMask = GetComponent<UnityEngine.UI.Mask>();
            }
            _targeText.text = value;
            resetMask();
        }
    }

    private void resetMask()
    {
        // Reset values in normalized units; toggling the Mask off and on refreshes it with the new
        // material values.
        material.SetFloat("_yShowLine", 1f);
        material.SetFloat("_xShowOffset", 0f);
        material.SetFloat("_yShowOffset", 1f);
        _targetMask.enabled = false;
        _targetMask.enabled = true;
    }

    protected override void Start()
    {
        if (_targeText == null)
        {
            _targeText = transform.GetChild(0).GetComponent<BoundText>();
        }
        if (_targetMask == null)
        {
            _targetMask = GetComponent<UnityEngine.UI.Mask>();
        }

        material = new Material(ResourcesManager.Instance.GetAsset<Shader>("Common/Shaders/TextMask.shader", true));

        resetMask();
        base.Start();
    }

    public void speak(string words)
    {
         if (_targeText != null)
        {
            _targeText.text = words;
        }
         speaking = true;
    }

    public void initMask()
    {
       
        // Nothing is set up for missing or empty text.
        if (_targeText != null && _targeText.text.Length > 0)
        {
            if (_targeText.TextBounds.Count == 0)
            {
                _targeText.textMask = this;
                ReqInit = true;
            }
            else
            {
                _curLine = 0;
                _xShowOffset = 0;
                pause = false;

                _size = rectTransform.rect.size;
                // Example: rect height 200, first line height 30, lineSpacing 1: 30 × 1.35 = 40.5,
                // so the first band spans 159.5 up to 200.
                _yShowLine = Mathf.Max(0, _size.y - _targeText.TextBounds[_curLine].size.y * (0.35f + _targeText.lineSpacing));
                _yShowOffset = _size.y;
            }
        }
    }
    private void lineStep()
    {


        // After the last line the whole text stays revealed and speaking is set false, which runs
        // onSpeedEnd.
        if (++_curLine == _targeText.TextBounds.Count)
        {
            _yShowOffset = _yShowLine;
            speaking = false;
        }
        else
        {
            _yShowOffset = _yShowLine;
            // The band moves down by the height of the line just finished.
            _yShowLine -= _targeText.TextBounds[_curLine - 1].size.y * (0.35f + _targeText.lineSpacing);

        }
    }

    private void DoSpeak()
    {
        if (_targeText != null && _targeText.TextBounds.Count > 0)
        {
            if (_curLine < _targeText.TextBounds.Count)
            {
                var lineCharSize = _targeText.TextBounds[_curLine].size;
                var step = Time.deltaTime * speed;
                // Overflow carries into the next line. Example: line width 100, offset 95, step 10
                // gives offset 5 on the next line.
                if (_xShowOffset + step >= lineCharSize.x)
                {
                    lineStep();
                    _xShowOffset = _xShowOffset + step - lineCharSize.x;
                }
                else
                {
                    _xShowOffset += step;
                }
            }
             // Values are divided by the rect size captured in initMask.
             material.SetFloat("_yShowLine", _yShowLine / _size.y);
             material.SetFloat("_xShowOffset", _xShowOffset / _size.x);
             material.SetFloat("_yShowOffset", _yShowOffset / _size.y);
             _targetMask.enabled = false;
             _targetMask.enabled = true;
        }
    }

    private void Update()
    {
        if (speaking && !pause)
        {
            DoSpeak();
        }
    }
}
