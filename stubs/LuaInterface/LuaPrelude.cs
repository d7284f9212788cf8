// Stand-in for ulua's built-in Lua scripts: metatable functions, the error wrapper, value types, import, print.
namespace LuaInterface
{
	public partial class LuaScriptMgr
	{
		// Called with (sentinel, log, import, loadscript, getmember, setmember, callmember); returns the table P the C# side keeps.
		const string Prelude = @"
local SENT, log, bind, loadscript, getmember, setmember, callmember = ...
local type, error, select, tostring, rawget, rawset, getmetatable, setmetatable, ipairs =
	type, error, select, tostring, rawget, rawset, getmetatable, setmetatable, ipairs
local P = {}
-- a C# function returns (SENT, message) after an exception: raise it at the Lua caller
local function chk(...)
	local a = ...
	if a == SENT then error((select(2, ...)), 3) end
	return ...
end
function P.wrap(f) return function(...) return chk(f(...)) end end
function P.index(o, k)
	local mt = getmetatable(o)
	while mt do
		local v = rawget(mt, k)
		if v ~= nil then
			if type(v) ~= 'table' then return v end
			if not v[1] then error(tostring(k) .. ' is write-only', 2) end
			local a, b = v[1](o)
			if a == SENT then error(b, 2) end
			return a
		end
		mt = getmetatable(mt)
	end
	-- an object whose own type has no wrap: the member found by name on its type
	local a, b = getmember(o, k)
	if a == SENT then error(b, 2) end
	if a then return function(...) return chk(callmember(k, ...)) end end
	if a == nil then error('unknown member name ' .. tostring(k), 2) end
	return b
end
function P.newindex(o, k, val)
	local mt = getmetatable(o)
	while mt do
		local v = rawget(mt, k)
		if type(v) == 'table' then
			if not v[2] then error('field or property ' .. tostring(k) .. ' is read-only', 2) end
			local a, b = v[2](o, nil, val)
			if a == SENT then error(b, 2) end
			return
		end
		mt = getmetatable(mt)
	end
	local a, b = setmember(o, k, val)
	if a == SENT then error(b, 2) end
	if not a then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
end
function P.call(t, ...) return t.New(...) end
function P.enumlib(lib, getters)
	setmetatable(lib, {__index = function(t, k)
		local g = getters[k]
		if not g then error('unknown member name ' .. tostring(k), 2) end
		local a, b = g(t)
		if a == SENT then error(b, 2) end
		rawset(t, k, a)
		return a
	end})
end
function P.traceback(msg) return debug.traceback(tostring(msg), 2) end
traceback = P.traceback
import = P.wrap(bind)
function print(...)
	local t = {}
	for i = 1, select('#', ...) do t[i] = tostring((select(i, ...))) end
	log(table.concat(t, '\t'))
end
loadscript = P.wrap(loadscript)
package.loaders[2] = function(name)
	local f, err = loadscript(name)
	return f or '\n\t' .. err
end
loadfile = loadscript
function dofile(name)
	local f, err = loadscript(name)
	if not f then error(err, 2) end
	return f()
end

local function class(name, keys, defaults)
	local c = {class = name}
	c.__index = c
	function c.New(...)
		local o = {}
		for i, k in ipairs(keys) do o[k] = select(i, ...) or defaults[i] end
		return setmetatable(o, c)
	end
	function c.__tostring(v)
		local t = {}
		for i, k in ipairs(keys) do t[i] = tostring(v[k]) end
		return '(' .. table.concat(t, ', ') .. ')'
	end
	function c.__eq(a, b)
		for _, k in ipairs(keys) do if a[k] ~= b[k] then return false end end
		return true
	end
	setmetatable(c, {__call = function(_, ...) return c.New(...) end})
	P[name], _G[name] = c, c
	return c
end
local function vector(name, keys)
	local c = class(name, keys, {0, 0, 0, 0})
	local function map(f)
		return function(a, b)
			local o = {}
			for _, k in ipairs(keys) do o[k] = f(a, b, k) end
			return setmetatable(o, c)
		end
	end
	c.__add = map(function(a, b, k) return a[k] + b[k] end)
	c.__sub = map(function(a, b, k) return a[k] - b[k] end)
	c.__mul = map(function(a, b, k) if type(a) == 'number' then return a * b[k] end return a[k] * b end)
	c.__div = map(function(a, b, k) return a[k] / b end)
	c.__unm = map(function(a, b, k) return -a[k] end)
	function c.Dot(a, b)
		local s = 0
		for _, k in ipairs(keys) do s = s + a[k] * b[k] end
		return s
	end
	function c.Magnitude(a) return math.sqrt(c.Dot(a, a)) end
	function c.Normalize(a)
		local m = c.Magnitude(a)
		if m > 1e-5 then return a / m end
		return c.New()
	end
	function c.Distance(a, b) return c.Magnitude(a - b) end
	function c.Lerp(a, b, t) return a + (b - a) * math.min(math.max(t, 0), 1) end
	return c
end
vector('Vector2', {'x', 'y'})
vector('Vector3', {'x', 'y', 'z'}).Cross = function(a, b)
	return Vector3.New(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x)
end
vector('Vector4', {'x', 'y', 'z', 'w'})
class('Quaternion', {'x', 'y', 'z', 'w'}, {0, 0, 0, 1})
class('Color', {'r', 'g', 'b', 'a'}, {0, 0, 0, 1})
class('Ray', {'origin', 'direction'}, {}).GetPoint = function(r, d) return r.origin + r.direction * d end
class('Bounds', {'center', 'size'}, {})
return P
";
	}
}
