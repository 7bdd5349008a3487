#!/usr/bin/env bash
# ビューアーを起動する: 必要な Debian パッケージを入れ、ビルドし、装置のスタンドイン（stubs/AIBoxStub）を
# 起動してから Mono でビューアーを起動する。画面がなければ Xvfb（1920x1080）上で動かす。
#   AIBOX_PORT   スタンドインのポート（既定 8080）
#   AIBOX_ARGS   スタンドインへの追加オプション（例: "--4ch --zones zone-1,zone-2"）
set -eu
cd "$(dirname "$0")"

need=()
for p in mono-complete xvfb xauth libgdiplus fonts-noto-cjk xdg-utils ffmpeg libsqlite3-0 gcc; do
  dpkg -s "$p" >/dev/null 2>&1 || need+=("$p")
done
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}"
fi

dotnet build src -nologo -v q
dotnet build stubs/AIBoxStub -nologo -v q

export MONO_IOMAP=all
mono stubs/AIBoxStub/bin/Debug/net48/AIBoxStub.exe --port "${AIBOX_PORT:-8080}" ${AIBOX_ARGS:-} &
stub=$!
trap 'kill $stub 2>/dev/null' EXIT

cd src/bin/Debug/net48
# Mono では他のプロセス名が実行中のランタイム名になるため、プログラム名のランタイムで起動して
# Program の多重起動チェックが他のビューアーを見つけられるようにする
cp -u "$(readlink -f "$(command -v mono)")" AIBoxZoneCountViewer
if [ -n "${DISPLAY:-}" ]; then
  ./AIBoxZoneCountViewer AIBoxZoneCountViewer.exe
else
  xvfb-run -a -s "-screen 0 1920x1080x24" ./AIBoxZoneCountViewer AIBoxZoneCountViewer.exe
fi
