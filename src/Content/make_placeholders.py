#!/usr/bin/env python3
# 仮素材の生成スクリプト (stdlib only).  Run from anywhere:  python3 src/Content/make_placeholders.py
# (Re)writes, next to this file: a flat PNG for every texture the game loads, the two SpriteFont
# descriptions (their character list comes from the string literals in src/*.cs), the three
# pass-through effect .xnb files, the silent XACT banks in sound/, and Content.mgcb.
# Re-run it after adding Japanese texts, AgentTag / AnimTag data or sound cue names to src/*.cs.
import os, re, struct, zlib

HERE = os.path.dirname(os.path.abspath(__file__))
SRC = os.path.dirname(HERE)
FONT_FILE = "/usr/share/fonts/opentype/ipafont-gothic/ipagp.ttf"

# ---- 固定のテクスチャ名と大きさ (the sizes the drawing code implies; 64x64 where it implies none) ----
TEX = {
    "background": (1280, 720), "paper": (996, 672), "cursor": (24, 32),
    "title/chara": (1280, 720), "title/logo": (600, 200), "trial": (391, 100),
    "title/exit_window": (400, 220), "title/pause_message": (970, 400),
    "title/waku_somenail": (569, 321), "title/credit_bomb": (560, 540), "title/kanban_window": (1000, 600),
    "winmenu/plus": (24, 28), "winmenu/minus": (24, 28),
    "mansion/field": (1280, 404), "mansion/sky": (1280, 720), "mansion/kanban": (80, 100),
    "mansion/moon": (140, 420), "mansion/sun": (140, 420), "mansion/cloud": (400, 150),
    "effect": (512, 512),
    "window/window_monster": (371, 350), "window/window_brave": (371, 350),
    "window/window_maou": (371, 350), "window/window_kanban": (371, 250),
    "window/window_room": (371, 350), "window/window_room_button": (371, 60),
    "window/star": (24, 192), "window/money_window": (330, 26), "window/message_window": (620, 26),
    "warning": (600, 80), "const/constraction": (440, 105), "const/const_crane": (200, 300),
    "monster/piyo_kouji": (160, 320), "quest_win": (1280, 720), "quest_lose": (1280, 720),
    "winmenu/menu_bar": (1280, 81), "winmenu/menu_bar_menu": (82, 82),
    "winmenu/menu_bar_move_waku": (70, 66), "winmenu/menu_bar_move": (54, 54),
    "mansion/apart1": (272, 350), "mansion/apart2": (310, 467), "mansion/apart3": (306, 579),
    "mansion/apart4": (308, 638),
    "inroom/room_window": (1048, 720), "furniture/furni_icon": (200, 250),
    "winmenu/room_move_left": (50, 50), "winmenu/room_move_right": (50, 50),
}
for n in ["start", "load", "option", "credit", "exit"]:
    TEX["title/" + n] = (160, 50)
for n in ["all", "chara", "door", "speed1", "speed2", "speed3"]:
    TEX["winmenu/menu_bar_" + n] = (54, 54)
    TEX["winmenu/menu_bar_" + n + "_off"] = (54, 54)
for n in ["window_mon_button", "window_bra_button", "male", "female", "attack_me", "attack_mk",
          "attack_be", "attack_bk", "defense_m", "defense_b", "sel_des", "window_zukan_mon", "window_zukan_bra"]:
    TEX.setdefault("window/" + n, (64, 64))
for n in ["room_contents", "room_star", "furniture_title", "furniture_ex", "room_fukidashi"]:
    TEX["inroom/" + n] = (64, 64)
for n in ["cursor_inroom_monster", "cursor_furniture_orange", "cursor_furniture_green", "button_driveout"]:
    TEX["winmenu/" + n] = (64, 64)
TEX["const/const_piyomaster"] = (160, 160)
for i in range(1, 5):
    TEX["mansion/apart%d_doorClose" % i] = (60, 86)
    TEX["mansion/apart%d_doorOpen" % i] = (60, 86)
    TEX["mansion/apart%d_rouka" % i] = (272, 20)
    if i > 1:
        TEX["mansion/apart%d_doorCloseM" % i] = (60, 86)
        TEX["mansion/apart%d_doorOpenM" % i] = (60, 86)
for n in ["wallpaper", "bed", "kitchen", "bath", "air", "audio", "tv", "desk", "computer", "sports", "book",
          "fashion", "deco", "altar", "hobby", "symbol", "medicine", "furni_etc"]:
    TEX["furniture/" + n] = (350, 140)
OPAQUE = ["background", "title/chara", "mansion/sky"]

FONTS = {"menufont": 20, "buttonfont": 16}
EFFECTS = ["back_time", "kagayaki", "kuzure"]


# ---- C# ソースの読み取り ----
def scan_cs(text):
    """Returns (code with comments and literal bodies blanked, list of (pos, literal text))."""
    out, lits, i, n = list(text), [], 0, len(text)
    while i < n:
        c = text[i]
        if text.startswith("//", i):
            j = text.find("\n", i)
            j = n if j < 0 else j
            out[i:j] = " " * (j - i); i = j
        elif text.startswith("/*", i):
            j = text.find("*/", i + 2)
            j = n if j < 0 else j + 2
            out[i:j] = " " * (j - i); i = j
        elif c == '"' or c == "'" or (c in "@$" and re.match(r'[@$]{1,2}"', text[i:i + 3])):
            start = i
            verbatim = False
            while text[i] in "@$":
                verbatim = verbatim or text[i] == "@"; i += 1
            q, i, s = text[i], i + 1, []
            while i < n:
                if verbatim and text[i] == '"' and text.startswith('""', i):
                    s.append('"'); i += 2
                elif text[i] == q:
                    i += 1; break
                elif text[i] == "\\" and not verbatim:
                    m = re.match(r"\\u([0-9a-fA-F]{4})|\\U([0-9a-fA-F]{8})", text[i:i + 10])
                    if m:
                        s.append(chr(int(m.group(1) or m.group(2), 16))); i += len(m.group(0))
                    else:
                        s.append(text[i + 1]); i += 2
                else:
                    s.append(text[i]); i += 1
            lits.append((start, "".join(s)))
            # 文字列の中身は空白にし、正規表現には '"' で囲んだ印だけ残す
            out[start:i] = '"' + " " * (i - start - 2) + '"'
        else:
            i += 1
    return "".join(out), lits


def load_sources():
    files = []
    for name in sorted(os.listdir(SRC)):
        if name.endswith(".cs"):
            with open(os.path.join(SRC, name), encoding="utf-8-sig") as f:
                text = f.read()
            code, lits = scan_cs(text)
            files.append((name, code, dict(lits)))
    return files


def lit_at(lits, code, pos):
    """The literal whose opening quote is at pos (or at the @/$ before it)."""
    for p in (pos, pos - 1, pos - 2):
        if p in lits:
            return lits[p]
    return None


def find_names(files):
    """Scans the sources for data-driven asset names and sound cue names."""
    tex = {}
    owners = []  # (file, pos, owner, tag)
    se, bgm = set(), set()
    tutorials = 10
    for name, code, lits in files:
        for m in re.finditer(r'Load<Texture2D>\(\s*(")[^"\n]*"\s*\)', code):
            tex.setdefault(lit_at(lits, code, m.start(1)), (64, 64))
        for m in re.finditer(r'\b(\w*Tag)\s*=\s*[@$]*(")', code):
            v = lit_at(lits, code, m.start(2))
            if m.group(1) == "AgentTag":
                own = None
                for o in re.finditer(r"\b(MonsterData|HeroData|EffectData)\b", code[:m.start()]):
                    own = o.group(1)
                owners.append((own, v))
            elif m.group(1) == "AnimTag":
                tex[v] = anim_extent(code)
            elif v:
                tex.setdefault(v, (64, 64))
        for m in re.finditer(r'\b(PlaySE|StopSE)\(\s*(")[^"\n]*"\s*\)', code):
            se.add(lit_at(lits, code, m.start(2)))
        for m in re.finditer(r'\bAttackSound\s*=\s*(")', code):
            se.add(lit_at(lits, code, m.start(1)))
        for m in re.finditer(r'\b(PlaySE|StopSE|GetCue|PlayCue)\(\s*(")[^"\n]*"\s*\+\s*\(?\s*Setting\.rand\.Next\((\d+)\)\s*(\+\s*(\d+))?', code):
            base = lit_at(lits, code, m.start(2))
            add = int(m.group(5) or 0)
            for k in range(int(m.group(3))):
                (se if m.group(1) in ("PlaySE", "StopSE") else bgm).add(base + str(k + add))
        for m in re.finditer(r'\b(GetCue|PlayCue)\(\s*(")[^"\n]*"\s*\)', code):
            (se if name != "SoundControl.cs" else bgm).add(lit_at(lits, code, m.start(2)))
        for m in re.finditer(r'\bTutorialMenuMes\s*=\s*new\s+string\s*\[\s*\]\s*\{([^}]*)\}', code):
            tutorials = max(tutorials, m.group(1).count('"') // 2)
    monsters = [t for o, t in owners if o == "MonsterData" and t]
    for i, t in enumerate(monsters):
        tex.setdefault(t, (160, 320))
        if i < len(monsters) - 1:   # 最後のエントリ(魔王)には "_f" がない
            tex.setdefault(t + "_f", (160, 320))
    for o, t in owners:
        if o != "MonsterData" and t:
            tex.setdefault(t, (160, 320))
    for i in range(tutorials):
        tex.setdefault("tutorial/t%d" % i, (880, 520))
    se.discard(None); bgm.discard(None)
    return tex, sorted(se), sorted(bgm), monsters, tutorials


def anim_extent(code):
    """Size covering the Rectangle literals of StateAnimData.AnimPlace, else 512x512."""
    m = re.search(r"\bAnimPlace\s*=\s*new\s+Rectangle\s*\[\s*\]\s*\{(.*?)\};", code, re.S)
    w = h = 0
    if m:
        for r in re.finditer(r"new\s+Rectangle\(\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*,\s*(\d+)\s*\)", m.group(1)):
            x, y, rw, rh = map(int, r.groups())
            w, h = max(w, x + rw), max(h, y + rh)
    return (w, h) if w and h else (512, 512)


def font_chars(files):
    chars = set()
    for _, _, lits in files:
        for s in lits.values():
            chars.update(ch for ch in s if ord(ch) > 0x7E)
    return sorted(c for c in chars if 0xA0 <= ord(c) < 0xD800 or 0xF900 <= ord(c) < 0xFFFE
                  if not (0x3000 <= ord(c) <= 0x30FF or 0xFF00 <= ord(c) <= 0xFFEF))


# ---- 書き出し ----
def write(path, data):
    path = os.path.join(HERE, path)
    os.makedirs(os.path.dirname(path), exist_ok=True)
    mode = "wb" if isinstance(data, bytes) else "w"
    with open(path, mode, **({} if mode == "wb" else {"encoding": "utf-8", "newline": "\n"})) as f:
        f.write(data)


def png(w, h, rgba):
    def chunk(t, d):
        return struct.pack(">I", len(d)) + t + d + struct.pack(">I", zlib.crc32(t + d) & 0xFFFFFFFF)
    raw = (b"\0" + bytes(rgba) * w) * h
    return (b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", w, h, 8, 6, 0, 0, 0))
            + chunk(b"IDAT", zlib.compress(raw, 9)) + chunk(b"IEND", b""))


def colour(name):
    k = zlib.crc32(name.encode())
    return (96 + (k & 63), 96 + ((k >> 6) & 63), 96 + ((k >> 12) & 63), 255 if name in OPAQUE else 160)


def spritefont(size, chars):
    regions = [(0x20, 0x7E), (0x3000, 0x30FF), (0xFF00, 0xFFEF)]
    for c in chars:
        if len(regions) > 3 and regions[-1][1] + 1 == ord(c):
            regions[-1] = (regions[-1][0], ord(c))
        else:
            regions.append((ord(c), ord(c)))
    body = "".join("      <CharacterRegion>\n        <Start>&#%d;</Start>\n        <End>&#%d;</End>\n"
                   "      </CharacterRegion>\n" % r for r in regions)
    return ('<?xml version="1.0" encoding="utf-8"?>\n'
            '<!-- make_placeholders.py が生成: src/*.cs の文字列リテラルの文字を含む -->\n'
            '<XnaContent xmlns:Graphics="Microsoft.Xna.Framework.Content.Pipeline.Graphics">\n'
            '  <Asset Type="Graphics:FontDescription">\n'
            '    <FontName>%s</FontName>\n    <Size>%d</Size>\n    <Spacing>0</Spacing>\n'
            '    <UseKerning>true</UseKerning>\n    <Style>Regular</Style>\n'
            '    <DefaultCharacter>?</DefaultCharacter>\n    <CharacterRegions>\n%s'
            '    </CharacterRegions>\n  </Asset>\n</XnaContent>\n' % (FONT_FILE, size, body))


def bstr(s):
    b = s.encode("utf-8")
    n, out = len(b), b""
    while n >= 0x80:
        out += bytes([(n & 0x7F) | 0x80]); n >>= 7
    return out + bytes([n]) + b


def effect_xnb():
    """MGFX (version 10, OpenGL) with one technique and one pass that sets no shader and no state."""
    mgfx = (b"MGFX" + bytes([10, 0]) + struct.pack("<iiiii", 0, 0, 0, 0, 1) + bstr("Pass-through")
            + struct.pack("<ii", 0, 1) + bstr("P0") + struct.pack("<iii", 0, -1, -1) + bytes([0, 0, 0]) + b"MGFX")
    body = bytes([1]) + bstr("Microsoft.Xna.Framework.Content.EffectReader") + struct.pack("<i", 0) + bytes([0, 1])
    body += struct.pack("<i", len(mgfx)) + mgfx
    return b"XNBd" + bytes([5, 0]) + struct.pack("<I", 10 + len(body)) + body


# XACT: 無音の PCM (mono 22050Hz 16bit, 0.1 秒) をひとつ持つウェーブバンクと、全キューがそれを鳴らすサウンドバンク
CATEGORIES = ["Global", "Default", "Music", "SE"]
SILENCE = bytes(4410)


def xgs():
    names = b"".join(c.encode() + b"\0" for c in CATEGORIES)
    cats = struct.pack("<BHHBHBB", 0xFF, 0, 0, 0, 0xFFFF, 0xB4, 0) * len(CATEGORIES)  # 10 bytes, 0 dB
    head_len = 77
    cats_off, names_off = head_len, head_len + len(cats)
    end = names_off + len(names)
    head = (b"XGSF" + struct.pack("<HHHIIB", 0x2D, 42, 0, 0, 0, 3)
            + struct.pack("<HHHHHHH", len(CATEGORIES), 0, 0x16, 0x16, 0, 0, 0)
            + struct.pack("<11I", cats_off, end, end, end, end, end, names_off, end, end, end, end))
    return head + cats + names


def xwb(bank):
    seg0, meta = 52, 52 + 96
    data = meta + 24
    head = b"WBND" + struct.pack("<ii", 46, 44)
    head += struct.pack("<10i", seg0, 96, meta, 24, 0, 0, 0, 0, data, len(SILENCE))
    bankdata = struct.pack("<ii", 0, 1) + bank.encode().ljust(64, b"\0") + struct.pack("<iiiiQ", 24, 64, 4, 0, 0)
    entry = struct.pack("<iIiiii", (len(SILENCE) // 2) << 4, 0x810AC444, 0, len(SILENCE), 0, 0)
    return head + bankdata + entry + SILENCE


def xsb(wavebank, cues, category):
    names = b"".join(c.encode() + b"\0" for c in cues)
    hdr = 138
    wb_off = hdr
    sound_off = wb_off + 64
    cues_off = sound_off + 12
    names_off = cues_off + 5 * len(cues)
    head = (b"SDBK" + struct.pack("<HHHIIB", 0x2E, 43, 0, 0, 0, 1)
            + struct.pack("<HHHHBHHH", len(cues), 0, 0, len(cues), 1, 1, len(names), 0)
            + struct.pack("<10I", cues_off, 0xFFFFFFFF, names_off, 0xFFFFFFFF, 0xFFFFFFFF, 0xFFFFFFFF,
                          wb_off, 0xFFFFFFFF, 0xFFFFFFFF, sound_off)
            + b"\0" * 64)
    sound = struct.pack("<BHBhBHHB", 0, category, 0xB4, 0, 0, 0, 0, 0)  # simple sound: wave 0 of bank 0
    simple = b"".join(struct.pack("<BI", 0, sound_off) for _ in cues)
    return head + wavebank.encode().ljust(64, b"\0") + sound + simple + names


TEXTURE_PARAMS = """/importer:TextureImporter
/processor:TextureProcessor
/processorParam:ColorKeyColor=255,0,255,255
/processorParam:ColorKeyEnabled=True
/processorParam:GenerateMipmaps=False
/processorParam:PremultiplyAlpha=True
/processorParam:ResizeToPowerOfTwo=False
/processorParam:MakeSquare=False
/processorParam:TextureFormat=Color
"""


def main():
    files = load_sources()
    tex, se, bgm, monsters, tutorials = find_names(files)
    for k, v in TEX.items():
        tex[k] = v
    tex = {k.replace("\\", "/"): v for k, v in tex.items()}
    chars = font_chars(files)

    mgcb = ["# make_placeholders.py が生成 (手で編集しない)",
            "/outputDir:bin/$(Platform)", "/intermediateDir:obj/$(Platform)", "/platform:DesktopGL",
            "/config:", "/profile:HiDef", "/compress:False", ""]
    for name in sorted(tex):
        w, h = tex[name]
        write(name + ".png", png(w, h, colour(name)))
        mgcb += ["#begin %s.png" % name, TEXTURE_PARAMS + "/build:%s.png" % name, ""]
    for name, size in FONTS.items():
        write(name + ".spritefont", spritefont(size, chars))
        mgcb += ["#begin %s.spritefont" % name, "/importer:FontDescriptionImporter",
                 "/processor:FontDescriptionProcessor", "/processorParam:PremultiplyAlpha=True",
                 "/processorParam:TextureFormat=Compressed", "/build:%s.spritefont" % name, ""]
    for name in EFFECTS:
        write(name + ".xnb", effect_xnb())
        mgcb += ["#begin %s.xnb" % name, "/copy:%s.xnb" % name, ""]
    write("sound/MaisonSound.xgs", xgs())
    write("sound/WaveSE.xwb", xwb("WaveSE"))
    write("sound/SoundSE.xsb", xsb("WaveSE", se, CATEGORIES.index("SE")))
    write("sound/WaveBGM.xwb", xwb("WaveBGM"))
    write("sound/SoundBGM.xsb", xsb("WaveBGM", bgm, CATEGORIES.index("Music")))
    for name in ["MaisonSound.xgs", "WaveSE.xwb", "SoundSE.xsb", "WaveBGM.xwb", "SoundBGM.xsb"]:
        mgcb += ["#begin sound/%s" % name, "/copy:sound/%s" % name, ""]
    write("Content.mgcb", "\n".join(mgcb))
    print("%d textures (%d monster tags, tutorial t0..t%d), %d extra font chars, SE cues %s, BGM cues %s"
          % (len(tex), len(monsters), tutorials - 1, len(chars), " ".join(se), " ".join(bgm)))


main()
