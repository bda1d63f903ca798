#!/usr/bin/env bash
# 启动一个实例：./start.sh [DIR] [PORT]（默认 run/main 8080）
# 实例目录没有时新建：web.config、Config/SiteConfig.config、App_Data（SQLite），页面、图片与 bin 链接到 src/。
# 新建时的站点设置取自环境变量：SITENAME、SERVERTYPE（Server 主站 / Child 子站，默认 Server）、
# SERVERAPIURL（子站：主站接口地址）、SITELICENSE（子站：主站 GetSite.aspx 显示的授权码）。
set -e
root=$(cd "$(dirname "$0")" && pwd)
dir=${1:-run/main}
port=${2:-8080}
mkdir -p "$dir"
dir=$(cd "$dir" && pwd)
[ -f "$root/src/bin/EvreTix.dll" ] || dotnet build "$root/src/EvreTix.csproj" -nologo -v q
if [ ! -f "$dir/web.config" ]; then
    mkdir -p "$dir/Config" "$dir/App_Data"
    for d in bin manage API Images; do ln -sfn "$root/src/$d" "$dir/$d"; done
    sed "s/__PORT__/$port/g" "$root/src/web.config" > "$dir/web.config"
    sed -e "s|__SITENAME__|${SITENAME:-EvreTix $port}|" -e "s|__SERVERTYPE__|${SERVERTYPE:-Server}|" \
        -e "s|__SERVERAPIURL__|${SERVERAPIURL:-}|" -e "s|__SITELICENSE__|${SITELICENSE:-}|" \
        "$root/src/Config/SiteConfig.config" > "$dir/Config/SiteConfig.config"
fi
mkdir -p "$dir/logs" "$dir/tmp"
rm -f "$dir/fcgi.sock"
nohup fastcgi-mono-server4 /applications=/:"$dir" /socket=unix:"$dir/fcgi.sock" \
    /logfile="$dir/logs/fastcgi.log" /loglevels=Standard > "$dir/logs/mono.out" 2>&1 &
mono_pid=$!
cat > "$dir/nginx.conf" <<CONF
$([ "$(id -u)" = 0 ] && echo "user root;")
worker_processes 1;
pid $dir/nginx.pid;
error_log $dir/logs/nginx-error.log;
events { worker_connections 256; }
http {
    access_log $dir/logs/access.log;
    client_body_temp_path $dir/tmp/body;
    fastcgi_temp_path $dir/tmp/fastcgi;
    proxy_temp_path $dir/tmp/proxy;
    uwsgi_temp_path $dir/tmp/uwsgi;
    scgi_temp_path $dir/tmp/scgi;
    server {
        listen 127.0.0.1:$port;
        root $dir;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass unix:$dir/fcgi.sock;
        }
    }
}
CONF
nginx -c "$dir/nginx.conf" -p "$dir" -g 'daemon off;' > "$dir/logs/nginx.out" 2>&1 &
nginx_pid=$!
echo "$mono_pid $nginx_pid" > "$dir/pids"
for i in $(seq 1 180); do
    code=$(curl -s -o /dev/null -w '%{http_code}' "http://127.0.0.1:$port/manage/Login.aspx" || true)
    [ "$code" = 200 ] && break
    kill -0 $mono_pid 2>/dev/null && kill -0 $nginx_pid 2>/dev/null || { echo "启动失败，见 $dir/logs" >&2; kill $mono_pid $nginx_pid 2>/dev/null; exit 1; }
    sleep 1
done
[ "$code" = 200 ] || { echo "页面无应答，见 $dir/logs" >&2; kill $mono_pid $nginx_pid 2>/dev/null; exit 1; }
echo "实例 $dir 已启动：http://127.0.0.1:$port/manage/SiteServer/ServerManage.aspx"
echo "停止：kill $mono_pid $nginx_pid   （或 kill \$(cat $dir/pids)）"
