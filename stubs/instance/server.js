// Stand-in for the web platform's instance server: the Table API, a few pages and the script
// page, only as far as the explorer calls them. Data comes from seed.json and lives in memory.
// Settings (environment): PORT (80), INSTANCE_USER (admin), INSTANCE_PASSWORD (admin).
'use strict';
const http = require('http');
const vm = require('vm');
const path = require('path');
const fs = require('fs');

const PORT = Number(process.env.PORT || 80);
const USER = process.env.INSTANCE_USER || 'admin';
const PASSWORD = process.env.INSTANCE_PASSWORD || 'admin';
const db = JSON.parse(fs.readFileSync(path.join(__dirname, 'seed.json'), 'utf8'));

const tableExists = (name) => db.sys_db_object.some((t) => t.name === name);
const rows = (name) => db[name] || (db[name] = []);

// sysparm_query: conditions joined by '^', each field=value, field!=value or fieldLIKEtext.
function matches(record, query) {
  if (!query) return true;
  return query.split('^').filter(Boolean).every((cond) => {
    let m;
    if ((m = /^(\w+)!=(.*)$/.exec(cond))) return String(record[m[1]] ?? '') !== m[2];
    if ((m = /^(\w+)LIKE(.*)$/.exec(cond))) return String(record[m[1]] ?? '').includes(m[2]);
    if ((m = /^(\w+)=(.*)$/.exec(cond))) return String(record[m[1]] ?? '') === m[2];
    return false;
  });
}

function select(table, params) {
  let list = rows(table).filter((r) => matches(r, params.get('sysparm_query')));
  const offset = Number(params.get('sysparm_offset') || 0);
  const limit = params.has('sysparm_limit') ? Number(params.get('sysparm_limit')) : list.length;
  list = list.slice(offset, offset + limit);
  const fields = params.get('sysparm_fields');
  if (fields) {
    const names = fields.split(',');
    list = list.map((r) => Object.fromEntries(names.map((f) => [f, r[f] ?? ''])));
  }
  return list;
}

function send(res, status, type, body, headers = {}) {
  res.writeHead(status, { 'Content-Type': type, ...headers });
  res.end(body);
}
const json = (res, status, body) => send(res, status, 'application/json', JSON.stringify(body));
const esc = (s) => String(s).replace(/[&<>"]/g, (c) => ({ '&': '&amp;', '<': '&lt;', '>': '&gt;', '"': '&quot;' }[c]));
const page = (title, body) => `<!DOCTYPE html><html><head><title>${esc(title)}</title></head><body>${body}</body></html>`;

function authorized(req) {
  const header = req.headers.authorization || '';
  if (!header.startsWith('Basic ')) return false;
  return Buffer.from(header.slice(6), 'base64').toString('utf8') === `${USER}:${PASSWORD}`;
}

function tableApi(req, res, table, sysId, params, body) {
  if (!authorized(req)) {
    res.setHeader('WWW-Authenticate', 'Basic realm="instance"');
    return json(res, 401, { error: { message: 'User Not Authenticated' } });
  }
  if (!tableExists(table)) return json(res, 400, { error: { message: `Invalid table ${table}` } });
  if (!sysId && req.method === 'GET') return json(res, 200, { result: select(table, params) });
  const record = rows(table).find((r) => r.sys_id === sysId);
  if (!record) return json(res, 404, { error: { message: 'No Record found' } });
  if (req.method === 'PUT') {
    let update;
    try { update = JSON.parse(body); } catch (e) { return json(res, 400, { error: { message: e.message } }); }
    Object.assign(record, update);
  } else if (req.method !== 'GET') {
    return json(res, 405, { error: { message: 'Method not allowed' } });
  }
  json(res, 200, { result: record });
}

function runScript(script) {
  const lines = [];
  const gs = { print: (v) => lines.push(String(v)) };
  try {
    vm.runInNewContext(script, { gs }, { timeout: 5000 });
    return lines.join('\n');
  } catch (e) {
    return lines.concat(`Error: ${e.message}`).join('\n');
  }
}

function pages(req, res, pathname, params, body) {
  let m;
  if (pathname === '/') return send(res, 200, 'text/html', page('Instance', '<h1>Instance</h1><a href="/sys.scripts.do">Scripts - Background</a>'));
  if (pathname === '/sys.scripts.do') {
    if (req.method === 'POST') {
      const output = runScript(new URLSearchParams(body).get('script') || '');
      return send(res, 200, 'text/html', page('Script result', `<pre>${esc(output)}</pre>`));
    }
    return send(res, 200, 'text/html', page('Scripts - Background',
      '<form method="post" action="/sys.scripts.do"><textarea name="script" rows="20" cols="80"></textarea><br>'
      + '<input type="submit" name="runscript" value="Run script"></form>'));
  }
  if ((m = /^\/(\w+)_list\.do$/.exec(pathname)) && tableExists(m[1])) {
    const list = select(m[1], params);
    const cols = list.length ? Object.keys(list[0]) : [];
    const head = cols.map((c) => `<th>${esc(c)}</th>`).join('');
    const trs = list.map((r) => `<tr>${cols.map((c) => `<td>${esc(r[c])}</td>`).join('')}</tr>`).join('');
    return send(res, 200, 'text/html', page(`${m[1]} list`, `<h1>${esc(m[1])}</h1><table border="1"><tr>${head}</tr>${trs}</table>`));
  }
  if ((m = /^\/(\w+)\.do$/.exec(pathname)) && tableExists(m[1])) {
    const record = rows(m[1]).find((r) => r.sys_id === params.get('sys_id'));
    if (!record) return send(res, 404, 'text/html', page('Not found', 'Record not found'));
    const trs = Object.keys(record).map((k) => `<tr><th>${esc(k)}</th><td>${esc(record[k])}</td></tr>`).join('');
    return send(res, 200, 'text/html', page(`${m[1]} ${record.name || ''}`, `<table border="1">${trs}</table>`));
  }
  send(res, 404, 'text/html', page('Not found', 'Not found'));
}

http.createServer((req, res) => {
  let body = '';
  req.on('data', (chunk) => { body += chunk; });
  req.on('end', () => {
    const url = new URL(req.url, 'http://localhost');
    const m = /^\/api\/now\/table\/(\w+)(?:\/(\w+))?$/.exec(url.pathname);
    if (m) return tableApi(req, res, m[1], m[2], url.searchParams, body);
    pages(req, res, url.pathname, url.searchParams, body);
  });
}).listen(PORT, () => console.log(`instance stand-in on port ${PORT}`));
