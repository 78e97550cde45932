#!/bin/bash
# Makes Resource.Designer.cs (the ids of Resources/) with Debian's aapt: aapt takes only lower-case
# file names, so the res folder is copied lower-cased and the names are mapped back in the C#.
# Usage: gen-resource.sh <project dir> <output dir>
set -e
src="$1/Resources"; out="$2"; res="$out/res"
rm -rf "$res" "$out/gen"; mkdir -p "$res" "$out/gen"
: > "$out/names.txt"
for dir in "$src"/*/; do
    type=$(basename "$dir"); mkdir -p "$res/$type"
    for file in "$dir"*; do
        name=$(basename "$file"); lower=${name,,}
        cp "$file" "$res/$type/$lower"
        [ "$name" != "$lower" ] && echo "${type%%-*} ${lower%%.*} ${name%%.*}" >> "$out/names.txt"
    done
done
aapt package -f -m -J "$out/gen" -M "$1/AndroidManifest.xml" -S "$res" \
    -I /usr/share/android-framework-res/framework-res.apk
awk 'NR == FNR { orig[$1 " " $2] = $3; next }
    FNR == 1 { print "// Generated from Resources/ by gen-resource.sh.\nnamespace MelraVan.ValvaVo.Mobile.Client.Android\n{\n    public partial class Resource\n    {" }
    /static final class/ { cls = $5; name = cls == "attr" ? "Attribute" : toupper(substr(cls, 1, 1)) substr(cls, 2)
        print "        public partial class " name "\n        {" }
    /static final int [A-Za-z0-9_]+=/ { split($5, kv, /[=;]/); n = kv[1]; if ((cls " " n) in orig) n = orig[cls " " n]
        print "            public const int " n " = " kv[2] ";" }
    /^    }/ { print "        }" }
    END { print "    }\n}" }' "$out/names.txt" "$(find "$out/gen" -name R.java)" > "$out/Resource.Designer.cs"
