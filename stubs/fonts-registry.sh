#!/bin/sh
# Stand-in for the Windows registry's list of installed fonts
# (HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Fonts), which FontDialog and ComicInfo.ToXml
# read. Mono keeps its registry in files and takes the machine store's folder from the variable
# MONO_REGISTRY_PATH; this script fills that key in the folder DIR from the TrueType fonts that
# fontconfig lists: "<family> (TrueType)" for the regular face, "<family> Bold (TrueType)",
# "<family> Italic (TrueType)" and "<family> Bold Italic (TrueType)" for the styled ones, each
# holding the font file's full path.
# Usage: sh stubs/fonts-registry.sh DIR, then run the program with MONO_REGISTRY_PATH=DIR.
[ -n "$1" ] || { echo "usage: $0 DIR" >&2; exit 2; }
key="$1/LocalMachine/software/microsoft/windows nt/currentversion/fonts"
mkdir -p "$key" || exit 1
tab=$(printf '\t')
fc-list --format '%{family[0]}\t%{style[0]}\t%{file}\n' ':fontformat=TrueType' | sort |
while IFS="$tab" read -r family style file; do
	case "$style" in
		Regular|Book|Normal|Roman) name="$family" ;;
		Bold) name="$family Bold" ;;
		Italic|Oblique) name="$family Italic" ;;
		"Bold Italic"|"Bold Oblique") name="$family Bold Italic" ;;
		*) continue ;;
	esac
	printf '%s\t%s\n' "$name" "$file"
done | sort -u -t "$tab" -k1,1 | sed 's/&/\&amp;/g; s/</\&lt;/g; s/"/\&quot;/g' | {
	echo "<values>"
	while IFS="$tab" read -r name file; do
		echo "<value name=\"$name (TrueType)\" type=\"string\">$file</value>"
	done
	echo "</values>"
} > "$key/values.xml"
