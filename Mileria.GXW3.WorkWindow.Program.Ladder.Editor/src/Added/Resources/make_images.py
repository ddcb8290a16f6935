# Made once: the plain drawings the ladder editor embeds (menu icons, outline/combo buttons, the
# line-insert cursor). Menu icons are a grey box on the fuchsia key colour the menus make
# transparent. Run from this folder: python3 make_images.py (needs ImageMagick's convert).
import struct
import subprocess

ICONS = ["CoilSearch", "Comment", "Convert", "Copy", "Cut", "DevSearch", "DisplayDevice",
         "InlineSTBox", "InstSearch", "LadderExport", "LadderImport", "MonitorDeviceAll",
         "MonitorStop", "NopTmpApply", "NopTmpExec", "NopTmpReset", "NopTmpStatementView",
         "OffMonFind", "Paste", "Redo", "RegistLabel", "Template", "TemplateLeft",
         "TemplateRight", "UnComment", "Undo"]


def convert(*args):
    subprocess.check_call(["convert"] + list(args))


for name in ICONS:
    convert("-size", "16x16", "xc:fuchsia", "-fill", "white", "-stroke", "gray40",
            "-draw", "rectangle 2,2 13,13", "BMP3:Image/%s.bmp" % name)
# Outline buttons: a box with a minus (collapse) or a plus (expand).
box = ["-size", "9x9", "xc:white", "-fill", "white", "-stroke", "gray40",
       "-draw", "rectangle 0,0 8,8", "-draw", "line 2,4 6,4"]
convert(*(box + ["BMP3:Image/Collapse.bmp"]))
convert(*(box + ["-draw", "line 4,2 4,6", "BMP3:Image/Expand.bmp"]))
# Combo button: a down arrow.
convert("-size", "10x10", "xc:white", "-fill", "black", "-stroke", "black",
        "-draw", "polygon 2,3 7,3 4,6", "Image/DownBtn.gif")

# Line-insert cursor: 32x32 monochrome, a black cross, hot spot at its centre.
size, hot = 32, 15
xor_rows, and_rows = [], []
for y in range(size - 1, -1, -1):  # bottom-up rows
    xor_bits, and_bits = 0, 0
    for x in range(size):
        on = (x == hot and 4 <= y <= 26) or (y == hot and 4 <= x <= 26)
        if not on:
            and_bits |= 1 << (size - 1 - x)  # transparent
    xor_rows.append(struct.pack(">I", xor_bits))
    and_rows.append(struct.pack(">I", and_bits))
header = struct.pack("<IiiHHIIiiII", 40, size, size * 2, 1, 1, 0, size * size // 4, 0, 0, 2, 0)
palette = struct.pack("<II", 0x000000, 0xFFFFFF)
image = header + palette + b"".join(xor_rows) + b"".join(and_rows)
with open("Image/prg_lineins.cur", "wb") as f:
    f.write(struct.pack("<HHH", 0, 2, 1))
    f.write(struct.pack("<BBBBHHII", size, size, 2, 0, hot, hot, len(image), 6 + 16))
    f.write(image)
