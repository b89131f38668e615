-- The game's side of the example: it registers its callbacks the way the game's Lua does and
-- prints every event that reaches it. The host fills Scene with the objects it built.
Scene = {}

ResCtrl = {}
function ResCtrl.SetLanguageSpriteByName(image, spriteName)
  print(('ResCtrl: %s asks for the sprite %s_en'):format(tostring(image), spriteName))
end

Gestures = {}
for _, event in ipairs({ 'On_TouchStart', 'On_TouchUp', 'On_SimpleTap', 'On_LongTapStart', 'On_LongTap',
    'On_LongTapEnd', 'On_PinchIn', 'On_PinchEnd', 'On_DragStart2Fingers', 'On_DragEnd2Fingers' }) do
  Gestures[event] = function(gesture)
    print(('touch: %s with %s'):format(event, tostring(gesture)))
  end
end

Main = {}

function Main.Start()
  local s = Scene
  LuaFuncUtil.AddUIButtonOnclick(s.button, function(go) print('button: click on ' .. tostring(go)) end)
  LuaFuncUtil.AddUIButtonOnPress(s.button, function(go) print('button: press on ' .. tostring(go)) end)
  LuaFuncUtil.AddUIButtonOnRelease(s.button, function(go) print('button: release on ' .. tostring(go)) end)

  LuaFuncUtil.AddJoystickEventOnMove(s.joystick, function(go, v)
    print(('joystick: %s moves to (%.2f, %.2f)'):format(tostring(go), v.x, v.y))
  end)
  LuaFuncUtil.AddJoystickEventOnDownUp(s.joystick, function(go) print('joystick: up button down') end)
  LuaFuncUtil.AddJoystickEventOnPressLeft(s.joystick, function(go) print('joystick: left button held') end)

  LuaFuncUtil.AddBoxOnTriggerEnter2D(s.hero, function(go, other)
    print(('trigger: %s meets %s'):format(tostring(go), tostring(other)))
  end)
  LuaFuncUtil.AddBoxOnTriggerExit2D(s.hero, function(go, other)
    print(('trigger: %s leaves %s'):format(tostring(go), tostring(other)))
  end)

  LuaFuncUtil.AddDelayDisableCallBack(s.toast, function(go)
    print('toast: time is up for ' .. tostring(go))
  end, 1.5)
  LuaFuncUtil.AddScrollRectCallback(s.content, function(item, index)
    print(('list: %s shows row %d'):format(tostring(item), index))
  end)
  LuaFuncUtil.SetInputEndEditListener(s.input, function(text)
    print(('input: the name is %s, %d bytes'):format(text, LuaFuncUtil.GetCharLen(text)))
  end)
  LuaFuncUtil.AddSkeletonGraphicEvent(s.dragon, function() print('spine: the dragon breathes fire') end, 'fire')

  Polymer.UPSDK.UPSDKInitFinishedCallback = function(ok, message)
    print(('ads: SDK ready %s (%s)'):format(tostring(ok), message))
  end
  Polymer.UPSDK.UPRewardDidGivenCallback = function(placement, message)
    print(('ads: reward given at %s (%s)'):format(placement, message))
  end

  s.arrow.moveSpeed = 1.2
  print(('arrow: moveSpeed %.1f, moveDetalY %d'):format(s.arrow.moveSpeed, s.arrow.moveDetalY))
  LuaFuncUtil.SetParticleRotation(s.sparks, 90)
  Main.sprite = LuaFuncUtil.SpriteCreate(s.texture, 64, 32)
  print('rect: ' .. tostring(LuaFuncUtil.CreateRect(0, 0, 64, 32)))
  print('text asset: ' .. LuaFuncUtil.EncodingUTF8(s.words))
  print('dice: ' .. LuaFuncUtil.GetRandomInt(1, 7))
end

function Main.Query()
  local mask = LuaFuncUtil.GetColliderLayerInt()
  local found = LuaFuncUtil.GetOverlapCircle(4, { x = 0, y = 0, z = 0 }, 3, mask)
  local names = {}
  for i = 0, found[0] - 1 do
    names[#names + 1] = tostring(found[1][i])
  end
  print(('physics: %d collider(s) within 3 of the hero: %s'):format(found[0], table.concat(names, ', ')))
  return LuaFuncUtil.GetBox({ x = 0, y = 0 }, { x = 1, y = 1 }, 0, { x = 1, y = 0 }, 20, mask)
end

function Main.Calm()
  LuaFuncUtil.StopFlicker(Scene.star)
  LuaFuncUtil.DOShakePosition(Scene.camera, 0.5, { x = 0.3, y = 0.3, z = 0 }, 10, 90, false, true)
end
