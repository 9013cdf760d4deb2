<ul>
<% foreach (var item in items) { %>
  <li class="item"><%= item.Name %></li>
<% } %>
</ul>
